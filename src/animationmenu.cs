/*
 * Holds button handlers for a menu panel. playanimation shows both panels and plays the animator
 * state menulogin_aom. stopanim hides only panel and plays menulogin_die, so panel_anim stays
 * active. exitgame quits the application.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class animationmenu : MonoBehaviour {
    public Animator anim;
    public GameObject panel;
    public GameObject panel_anim;

    public void OnDisable()
    {

    }

    public void exitgame()
    {
        Application.Quit();
    }
    public void playanimation()
    {
       
        panel_anim.SetActive(true);
        
        panel.SetActive(true);
        anim.Play("menulogin_aom");
    }
    public void stopanim()
    {
        panel.SetActive(false);

       
        anim.Play("menulogin_die");
    }

    /// <summary>
    /// Hides panel after a two-second wait; enab_ below does the reverse after three seconds.
    /// </summary>
    IEnumerator dis_()
    {
        yield return new WaitForSeconds(2);
        panel.SetActive(false);
    }
    IEnumerator enab_()
    {
        yield return new WaitForSeconds(3);
        panel.SetActive(true);

    }

    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
