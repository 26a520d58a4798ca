using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animload : MonoBehaviour {
    public float timedis;
	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    /// Runs on every enable, so the object hides itself timedis seconds after each activation.
    /// </summary>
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
        gameObject.SetActive(false);
    }
}
