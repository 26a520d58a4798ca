/*
 * Opens a chest when a name_-tagged object enters its trigger. It plays animationname, saves cup
 * as "1" in ObscuredPrefs and hides ui_. After one second it shows the cup with three sounds, and
 * after twenty seconds it loads endback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
public class opensandogh : MonoBehaviour
{
    public string name_;
    public string animationname;
    Animator anim;

    public GameObject cup;
    public AudioSource end, end2, end3;
    public GameObject ui_;

public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag(name_)){
            anim.Play(animationname);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("cup", "1");
            ui_.SetActive(false);
            // Both delays count from the same moment, in parallel. Another matching entry starts
            // another pair.
            StartCoroutine(delytrue());
            StartCoroutine(delygoe());

        }

    }
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }


    IEnumerator delytrue()
    {
        yield return new WaitForSeconds(1);
        end.Play();
        end2.Play();
        end3.Play();
        cup.SetActive(true);
    }
    IEnumerator delygoe()
    {
        yield return new WaitForSeconds(20);
        SceneManager.LoadScene("endback");
    }
}
