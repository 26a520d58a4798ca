/*
 * time_ seconds after being enabled, records levnumber as the highest reached level and loads
 * scene lev. The stored value only rises: with 3 saved and levnumber 5 it becomes 5, but with 7
 * saved it stays 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class lev_next_start : MonoBehaviour
{
    public float time_;
    public string lev;
    public int levnumber;
    IEnumerator dely_next()
    {
        yield return new WaitForSeconds(time_);
        if (ObscuredPrefs.GetInt("levnumber") < levnumber)
        {
            ObscuredPrefs.SetInt("levnumber", levnumber);
        }
        SceneManager.LoadScene(lev);
    }
    private void OnEnable()
    {
         StartCoroutine(dely_next());
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
