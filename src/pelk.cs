/*
 * Toggles p on and off every time_ seconds while enabled. s passes control between Update and the
 * coroutine: it is 1 while a wait is pending and 0 after a toggle, at which point Update starts
 * the next wait, so only one runs at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pelk : MonoBehaviour
{
    public float time_;
    public GameObject p;
    private int s;
    void Start()
    {

    }
    private void OnEnable()
    {
         StartCoroutine(pelk_());
         s = 1;
    }
    public void  tabe()
    {
        
    }

    IEnumerator pelk_()
    {
        yield return new WaitForSeconds(time_);
        if (p.activeInHierarchy)
        {
            p.SetActive(false);
            s = 0;
        }

    
        else if (!p.activeInHierarchy)
        {
            p.SetActive(true);
            s = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (s == 0)
        {
            StartCoroutine(pelk_());
            s++;
        }
    }
}
