/*
 * Polls network reachability every timechek seconds while the object stays active, because
 * checknet restarts itself after each check. Only a name_ of "internetneed" makes the check
 * matter: offline shows load_ and msegnonet, while online hides the message and hides load_ after
 * timedis seconds. Any other name_ just marks the network as available.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class animloadnet : MonoBehaviour {
    public string name_;
    public float timedis;
    public float timechek;
    bool net;
    public GameObject load_;
    public GameObject msegnonet;

    // Use this for initialization
    void Start () {
        StartCoroutine(checknet());
	}

    private void OnEnable()
    {
        StartCoroutine(dis_());
    }

    // Update is called once per frame
    void Update () {
		
	}

    IEnumerator dis_()
    {
        yield return new WaitForSeconds(timedis);
        // load_ is hidden only once net is true. If net is still false when the object is enabled,
        // the dis_ call that checknet starts hides it later.
        if (net == true)
        {
            load_.SetActive(false);
        }
        
    }


    IEnumerator checknet()
    {
        yield return new WaitForSeconds(timechek);

        if (name_ == "internetneed")
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                load_.SetActive(true);
                msegnonet.SetActive(true);
                net = false;
            }
            else
            {
                msegnonet.SetActive(false);
                // net is set on the next line, before this dis_ call resumes from its wait.
                StartCoroutine(dis_());
                net = true;
            }
        }
        else
        {
            net = true;
        }

        StartCoroutine(checknet());


        
    }
}
