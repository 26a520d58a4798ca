/*
 * Uploads the cached profile (number, name, coins, cup, city, gens) to a remote endpoint, either
 * when the update button is pressed or automatically while online. The automatic path runs from
 * Update when the stored date is older than today, or when at least two hours have passed on the
 * same day. Each finished upload stores the current hour, day, month and year in PlayerPrefs. Only
 * an upload started by the button loads lev afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;


public class updateinfo : MonoBehaviour {
    public float timup;
    string name_;
    string number;
    string coin;
    string cup;
    string city;
    string gens;
    public string lev;
    public Animation nonet;
    public bool btnclick;

    // Use this for initialization
    void Start()
    {
        // Values are read once here, so changes made later in the scene are not sent; name, city
        // and gens pass through Fa.faConvert first.
        name_ = System.Collections.Fa.faConvert(PlayerPrefs.GetString("name"));
        number = PlayerPrefs.GetString("number");
        coin = ObscuredPrefs.GetInt("pil").ToString();
        cup = ObscuredPrefs.GetString("cup");
        city = System.Collections.Fa.faConvert(PlayerPrefs.GetString("city"));
        gens = System.Collections.Fa.faConvert(PlayerPrefs.GetString("gens"));

    }

    public void updatinfouser()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            nonet.Play();

        }
        else
        {
            btnclick = true;
            StartCoroutine(registerus(number, name_, coin, cup, city, gens));
            
        }
        
    }
	// Update is called once per frame
	void Update () {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            int hour_ = PlayerPrefs.GetInt("hour_");
            int day_ = PlayerPrefs.GetInt("day_");
            int month_ = PlayerPrefs.GetInt("month_");
            int year_ = PlayerPrefs.GetInt("year_");

            // Unset stamps read as 0, so the first online frame triggers an upload. Example: a
            // stored day 5 at hour 10, with now day 5 at hour 12, gives 12 - 10 = 2 and uploads.
            if (DateTime.Now.Day > day_ || DateTime.Now.Month > month_ || DateTime.Now.Year > year_)
            {
                btnclick = false;
                StartCoroutine(registerus(number, name_, coin, cup, city, gens));
            }
            else if (DateTime.Now.Day == day_)
            {
                if ((DateTime.Now.Hour - hour_) >= 2)
                {
                    btnclick = false;
                    StartCoroutine(registerus(number, name_, coin, cup, city, gens));
                }
            }

        }
    }

    IEnumerator registerus(string number, string name, string coin, string cup, string city, string gens)
    {
        string url_st = "https://www.gameserver.example/user/userdowoom/upuserdow.php?namepos=";
        // btnclick is copied before the wait, so an automatic upload started meanwhile cannot
        // change whether this request loads lev.
        bool click = btnclick;

        WWW www_register = new WWW(url_st + number + ";" + name + ";" + coin + ";" + cup + ";" + city + ";" + gens);
        yield return www_register;
        if (click)
        {
            SceneManager.LoadScene(lev);
        }

        PlayerPrefs.SetInt("hour_", DateTime.Now.Hour);
        PlayerPrefs.SetInt("day_", DateTime.Now.Day);
        PlayerPrefs.SetInt("month_", DateTime.Now.Month);
        PlayerPrefs.SetInt("year_", DateTime.Now.Year);
    }

    IEnumerator delyupdate()
    {
        yield return new WaitForSeconds(timup);
        StartCoroutine(delyupdate());
    }
}
