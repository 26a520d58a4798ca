/*
 * Fades the splash image in over 1.5 seconds, waits three seconds in total, then fades it out over
 * 2.5 seconds. One second later it loads loadmain if registeruser has stored "keha" under "login",
 * and the login scene otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class splash : MonoBehaviour {

    public Image splashimag;
    public string loadmain;
    public string login;

    IEnumerator Start()
    {
        // Starting at zero alpha makes the first fade begin from fully invisible.
        splashimag.canvasRenderer.SetAlpha(0.0f);

        FadeIn();
        yield return new WaitForSeconds(3f);
        FadeOut();
        yield return new WaitForSeconds(1f);


        if (ObscuredPrefs.GetString("login") == "keha")
        {
            
            SceneManager.LoadScene(loadmain);
        }
        else
        {
            
            SceneManager.LoadScene(login);
        }
    }

    void FadeIn()
    {
        splashimag.CrossFadeAlpha(1.0f, 1.5f, false);
    }
    void FadeOut()
    {
        splashimag.CrossFadeAlpha(0.0f, 2.5f, false);
    }



}
