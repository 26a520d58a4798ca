/*
 * Wires shareButton to open the Android share chooser, sending shareSubject and shareMessage as
 * plain text. isProcessing ignores further taps until the coroutine ends. The coroutine ends only
 * after OnApplicationFocus has reported focus.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class shar_ : MonoBehaviour {

    public Button shareButton;
    public string shareSubject;
    public string shareMessage;

    bool isFocus = false;
    bool isProcessing = false;
   
    void Start()
    {
        shareButton.onClick.AddListener(ShareText);
    }

    void OnApplicationFocus(bool focus)
    {
        isFocus = focus;
    }

    void ShareText()
    {
        if (!isProcessing)
        {
            StartCoroutine(ShareTextInAnroid());
        }
    }

    public IEnumerator ShareTextInAnroid()
    {
        isProcessing = true;

        // In the editor no intent is built, but the focus wait below still runs.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");

            // Intent's setters return the Intent itself, hence the AndroidJavaObject result type
            // that is ignored here.
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            intentObject.Call<AndroidJavaObject>("setType", "text/plain");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), shareSubject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareMessage);

            // The chooser has to be started from the game's hosting activity, which UnityPlayer
            // exposes.
            AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Game");
            currentActivity.Call("startActivity", chooser);
        }

        // If isFocus stays false, isProcessing stays true and the button does nothing.
        yield return new WaitUntil(() => isFocus);

        isProcessing = false;       
    }
    }
