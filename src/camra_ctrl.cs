/*
 * Makes the camera follow boobee on x with a lead that grows while the player keeps walking one
 * way. x1 is the lead to the right and x the lead to the left, and each is raised by 0.1 after
 * every one-second wait in dely or dely_R. Each branch zeroes the other lead, and charecter_move
 * does the same on a change of direction; after ten seconds facing right, x1 is about 1.0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class camra_ctrl : MonoBehaviour
{
    public Transform boobee;

    string noe;
    public static float x;
    public static float x1;
    bool dely_on;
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
                // Only one growth coroutine runs at a time; OnDisable clears dely_on because
                // deactivating the object stops its coroutines mid-wait.
                if (!dely_on) StartCoroutine(dely());
            }
            else if(charecter_move.jahat == "left" && x != 7)
            {
                x1 = 0;
                transform.position = new Vector3(boobee.position.x - x, transform.position.y, transform.position.z);
                if (!dely_on) StartCoroutine(dely_R());
            }
        }
        catch
        {

        }
    }

    void OnDisable()
    {
        dely_on = false;
    }

    IEnumerator dely()
    {
        dely_on = true;
        yield return new WaitForSeconds(1);
        if (x1 <= 7)
        {
            x1 += 0.1f;
        }
        dely_on = false;
    }
    IEnumerator dely_R()
    {
        dely_on = true;
        yield return new WaitForSeconds(1);
        if (x <= 7)
        {
            x += 0.1f;
        }
        dely_on = false;
    }
}
