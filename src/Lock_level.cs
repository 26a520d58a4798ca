/*
 * Switches a level menu between two layouts every frame, based on a string stored in
 * ObscuredPrefs. When the stored value matches the expected string, the pay button is hidden,
 * every btun_b object is shown and every btun_gh object is hidden. Any other value gives the
 * reverse. Start also locks the screen to landscape-left.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class Lock_level : MonoBehaviour {
    public GameObject btnpay;
    public GameObject[] btun_b;
    public GameObject[] btun_gh;
    // Use this for initialization
    void Start () {
       Screen.orientation = ScreenOrientation.LandscapeLeft;

    }

    // Update is called once per frame
    void Update () {

        if(ObscuredPrefs.GetString("maretesh") == "keharetesh")
        {
            btnpay.SetActive(false);
            for(int i = 0; i < btun_b.Length; i++)
            {
                btun_b[i].SetActive(true);
            }
            for(int i = 0; i < btun_gh.Length; i++)
            {
                btun_gh[i].SetActive(false);
            }
          
        }else
        {
            btnpay.SetActive(true);
            for (int i = 0; i < btun_b.Length; i++)
            {
                btun_b[i].SetActive(false);
            }
            for (int i = 0; i < btun_gh.Length; i++)
            {
                btun_gh[i].SetActive(true);
            }
        }
    }
}
