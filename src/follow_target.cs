/*
 * Each frame restarts an iTween move toward atarget's current position, so the object chases a
 * moving target. Unity's Vector3 equality is approximate, so arrival fires once the two positions
 * are within a tiny distance. The object then plays coinsound, spawns efect, adds one to "pil" and
 * destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class follow_target : MonoBehaviour
{
    public GameObject efect;
    public AudioSource coinsound;
    private Vector2 posnew;
    public Transform atarget;
    public float mspeed;
    

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", atarget.transform.position, "time", mspeed, "easetype", iTween.EaseType.easeInOutSine));

        if (transform.position == atarget.transform.position)
        {
            coinsound.Play();
            Instantiate(efect, transform.position, Quaternion.identity);

            int p = ObscuredPrefs.GetInt("pil");
            ObscuredPrefs.SetInt("pil", p + 1);
            
            Destroy(gameObject);
        }
    }
}
