/*
 * Drives a fill bar from the float stored under "joon_b", which Start resets to 1 at each scene
 * start. Once the value reaches zero or below, a retry panel appears and every 2D box and circle
 * collider under soals_ is disabled, on every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class joon_b : MonoBehaviour {
    public Image joon_;
    public GameObject panel_try;
    public GameObject soals_;
    float joon;
    public string level_;
    public AudioSource trysound;
    int c =0;
	// Use this for initialization
	void Start () {
        ObscuredPrefs.SetFloat("joon_b", 1);

    }
	
	// Update is called once per frame
	void Update () {
        joon = ObscuredPrefs.GetFloat("joon_b");
        joon_.fillAmount = joon;
        // Image clamps fillAmount to the range 0 to 1, so a negative stored value reads back as 0
        // and still counts as empty.
        if(joon_.fillAmount <= 0)
        {
            // c is 0 only on the first empty frame, so the sound is started at most once.
            if (trysound.isPlaying == false && c == 0)
            {
                trysound.Play();
            }
            c++;
            panel_try.SetActive(true);
            foreach (BoxCollider2D item in soals_.GetComponentsInChildren<BoxCollider2D>())
            {
                item.enabled = false;
            }
            foreach (CircleCollider2D itemc in soals_.GetComponentsInChildren<CircleCollider2D>())
            {
                itemc.enabled = false;
            }
        }
	}
}
