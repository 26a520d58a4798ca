/*
 * Animates a collected coin toward maghsad and, when destroyed, plays the success sound, adds one
 * to the obscured "pil" count and spawns efecttrue. OnEnable schedules destruction 2 seconds
 * ahead, so the 0.3 second delay plus time_s must stay under 2 for the move to finish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class anim_mony : MonoBehaviour
{
    public AudioSource sucsess_;
    public GameObject maghsad;
    public GameObject efecttrue;
    public float time_s;
    private int pil;
    public UnityEngine.UI.Text pil_txt;
    // Start is called before the first frame update
    void Start()
    {
         StartCoroutine(dely());
    }
    private void OnEnable()
    {
        Destroy(gameObject, 2.0f); 
    }
    private void OnDestroy()
    {
        sucsess_.Stop();
        sucsess_.Play();
        pil =ObscuredPrefs.GetInt("pil");
        ObscuredPrefs.SetInt("pil", pil+1);
        Instantiate(efecttrue, transform.position, Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator dely()
    {
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(gameObject, iTween.Hash("position", maghsad.transform.position, "time", time_s, "easetype", iTween.EaseType.easeInOutSine));
    }
    
}
