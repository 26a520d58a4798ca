/*
 * Handles a pair of selection buttons. selectgensiat makes this button's image fully opaque, dims
 * selected to half alpha, and stores gens in PlayerPrefs "gens", which registeruser compares with
 * "g" or "b". login then loads lev.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class selectgens : MonoBehaviour {
    public string gens;
    public Image selected;
    Color temp_s;
    Color temp_d;
    public string lev;
    public void selectgensiat()
    {
       temp_s = GetComponent<Image>().color;
         temp_d = selected.GetComponent<Image>().color;

        temp_s.a = 1f;
        temp_d.a = 0.5f;

        GetComponent<Image>().color = temp_s;
        selected.GetComponent<Image>().color = temp_d;

        PlayerPrefs.SetString("gens", gens);
    }

    public void login()
    {
        SceneManager.LoadScene(lev);
    }


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
