using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class end_anim : MonoBehaviour {
    public string lev;
    public float timeS_;

	// Use this for initialization
	void Start () {
        StartCoroutine(dely_dest());
	}
    /// <summary>
    /// Loads scene lev timeS_ seconds after start; the scene must be in the build settings.
    /// </summary>
    IEnumerator dely_dest()
    {
        yield return new WaitForSeconds(timeS_); 
        SceneManager.LoadScene(lev);


    }
    // Update is called once per frame
    void Update () {
		
	} 
}
