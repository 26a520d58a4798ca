/*
 * Opens level_ only when the stored "levnumber" is at least this button's levnumber; otherwise it
 * plays msg. Example: stored 3 and button 4 gives the message.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;


public class loadlev : MonoBehaviour {
    public int levnumber;
    public string level_;
    public Animation msg;
    public void chekloadlev()
    {
        if (ObscuredPrefs.GetInt("levnumber") >= levnumber)
        {
            SceneManager.LoadScene(level_);
        }
        else
        {
            msg.Play();
        }
    }
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
