/*
 * Runs a shared minutes-and-seconds countdown in the static timeint and timesec, which login_cod
 * reads to decide whether a code may still be sent. OnEnable restarts it at 2:59, and delcod ticks
 * once per second until 0:00. Update displays both numbers and, at zero, shows panel_[0] and hides
 * panel_[1].
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class timer_del : MonoBehaviour {
    public static int timesec = 60;
    public static int timeint = 2;
    public Text time_int;
    public Text time_sec;
    public GameObject[] panel_;

    private void OnEnable()
    {
        timesec = 60;
        timeint = 2;
        if (timeint > 0)
        {
            timesec -= 1;
            StartCoroutine(delcod());
        }
    }
    IEnumerator delcod()
    {
        yield return new WaitForSeconds(1);
        if (timeint > 0 || timesec > 0)
        {
            if (timesec > 0)
            {
                timesec -= 1;

                StartCoroutine(delcod());
            }
            else  if(timesec <=0)
            {
                // Minute rollover: 1:00 becomes 0:59 on the next tick.
                timesec = 59;
                timeint -= 1;
                StartCoroutine(delcod());
            }


        }
    }

    // Update is called once per frame
    void Update () {
        time_int.text = timeint.ToString();
        time_sec.text = timesec.ToString();

        if (timeint == 0 && timesec == 0)
        {
            panel_[0].SetActive(true);
            panel_[1].SetActive(false);
        }


		
	}
}
