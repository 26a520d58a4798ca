/*
 * Fills the profile screen from local prefs. Name and city pass through Fa.faConvert, the coin
 * text shows the obscured "pil" count, and gens[0] or gens[1] is activated for a "gens" value of
 * "g" or "b". Unless "testok" is "1", it also sends the stored number to the server with WWW and
 * logs which of three reply kinds came back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class check_ret_login : MonoBehaviour
{
    private string numberus;
    public string[] items;
    public Text name;
    public Text city;
    public Text coin;
    public GameObject[] gens;
    // Use this for initialization
    void Start()
    {
        // data local player
        numberus = PlayerPrefs.GetString("number");
        if ((PlayerPrefs.GetString("testok") != "1"))
        {
            StartCoroutine(chekret("bobidowoom", numberus));
        }
        name.text = System.Collections.Fa.faConvert(PlayerPrefs.GetString("name"));
        city.text = System.Collections.Fa.faConvert(PlayerPrefs.GetString("city"));
        coin.text = ObscuredPrefs.GetInt("pil").ToString();
        if (PlayerPrefs.GetString("gens")=="g")
        {
            gens[0].SetActive(true);
        }
        else if (PlayerPrefs.GetString("gens") == "b")
        {
            gens[1].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }


    IEnumerator chekret(string name, string number)
    {
        string url = "https://www.store-portal.example/boobi/ret.php?";
        string to_retsh = url + "namepos=" + name + ";" + number;

        WWW www = new WWW(to_retsh);
        yield return www;

        if (!String.IsNullOrEmpty(www.text))
        {
            print(www.text);
        }
        string newtest = www.text;
        // Split always returns at least one element, so items[0] exists even for an empty reply; a
        // reply of "a;b" gives ["a", "b"].
        items = newtest.Split(';');
        if (items[0] == "nanertesh")
        {
            print("nanertesh");
        }

        else if (items[0] == "")
        {
            print("empty");
        }
        else  if (items[0] != "")
        {
            print("yes");
        }
    }
}
