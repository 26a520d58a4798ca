/*
 * While enabled, alternates the BoxCollider2D width between 0.5 and 1 without end: dely widens
 * after 0.1 seconds, dely1 narrows after 0.2 seconds, and each one starts the other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class box_colidr : MonoBehaviour
{
    public BoxCollider2D bx;
    private void OnEnable()
    {
         StartCoroutine(dely());
    }
    void Start()
    {

    }
    IEnumerator dely()
    {
        yield return new WaitForSeconds(0.1f);
        // A width other than exactly 0.5 or 1 is left alone, but the chain of coroutines keeps
        // running.
        if (bx.size == new Vector2(0.5f, bx.size.y))
        {
            bx.size = new Vector2(1f, bx.size.y);
        }
        StartCoroutine(dely1());
    }
    IEnumerator dely1()
    {
        yield return new WaitForSeconds(0.2f);
        if (bx.size == new Vector2(1f, bx.size.y))
        {
            bx.size = new Vector2(0.5f, bx.size.y);
        }
        StartCoroutine(dely());
    }

    // Update is called once per frame
    void Update()
    {

    }
    
}
