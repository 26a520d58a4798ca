using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class camra_ctrl : MonoBehaviour
{
    public Transform boobee;

    string noe;
    public static float x;
    public static float x1;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            
            if(charecter_move.jahat == "right" && x1 != 7)
            {
                x = 0;
                transform.position = new Vector3(boobee.position.x + x1, transform.position.y, transform.position.z);
                StartCoroutine(dely());
            }
            else if(charecter_move.jahat == "left" && x != 7)
            {
                x1 = 0;
                transform.position = new Vector3(boobee.position.x - x, transform.position.y, transform.position.z);
                StartCoroutine(dely_R());
            }
        }
        catch
        {

        }
    }

    IEnumerator dely()
    {
        yield return new WaitForSeconds(1);
        if (x1 <= 7)
        {
            x1 += 0.1f;
        }
    }
    IEnumerator dely_R()
    {
        yield return new WaitForSeconds(1);
        if (x <= 7)
        {
            x += 0.1f;
        }
    }
}
