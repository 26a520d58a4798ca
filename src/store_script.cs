/*
 * Shows a timed five-picture sequence, then loads lev1_1. Each coroutine waits its own times
 * entry, swaps pictures and starts the next. times therefore needs at least five entries.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class store_script : MonoBehaviour
{
    public GameObject pic1, pic2, pic3, pic4, pic5;

    public float[] times;
    // Use this for initialization
    void Start()
    {



        // Only the first step is started here; the rest chain from it.
        StartCoroutine(store_1());
    }
    IEnumerator store_1()
    {
        yield return new WaitForSeconds(times[0]);
    pic1.SetActive(false);
        pic2.SetActive(true);
        StartCoroutine(store_2());


    }
    IEnumerator store_2()
    {
        yield return new WaitForSeconds(times[1]);
        pic2.SetActive(false);
        pic3.SetActive(true);
        StartCoroutine(store_3());


    }
    IEnumerator store_3()
    {
        yield return new WaitForSeconds(times[2]);
      pic3.SetActive(false);
        pic4.SetActive(true);
        StartCoroutine(store_4());


    }
    IEnumerator store_4()
    {
        yield return new WaitForSeconds(times[3]);
        pic4.SetActive(false);
        pic5.SetActive(true);
        StartCoroutine(store_5());


    }
    IEnumerator store_5()
    {
        // times[4] is how long pic5 stays visible.
        yield return new WaitForSeconds(times[4]);
        // Loading by name needs lev1_1 in the build's scene list.
        SceneManager.LoadScene("lev1_1");

    }
    // Update is called once per frame
    void Update()
    {

    }
}
