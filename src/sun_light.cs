using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sun_light : MonoBehaviour {
    public float time_;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(del_destory());
    }

    /// <summary>
    /// Destroys the whole object time_ seconds after start.
    /// </summary>
    IEnumerator del_destory()
    {
        yield return new WaitForSeconds(time_); 
        Destroy(this.gameObject);
    }
    // Update is called once per frame
    void Update () {
		
	}
}
