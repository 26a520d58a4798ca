/*
 * Scene-loading button handlers that both play the click sound. levonload sends only the first
 * entry to the "stori" scene, tracked through the PlayerPrefs key "entergame" (0 when unset), and
 * loads lev after that. start_lev always loads lev.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class lev_next : MonoBehaviour {
    public string lev;
    public AudioSource klick_;

    public void start_lev()
    {
        SceneManager.LoadScene(lev);
        klick_.Play();
    }

	// Use this for initialization
	void Start () {
		
	}

    public void levonload()
    {
        if (PlayerPrefs.GetInt("entergame") == 0)
        {
            PlayerPrefs.SetInt("entergame", 1);
            SceneManager.LoadScene("stori");
        }
        else
        {
            SceneManager.LoadScene(lev);
        }

        klick_.Play();
    }

    // Update is called once per frame
    void Update () {
		
	}
}
