/*
 * Reports a product name, the stored number and the device identifier to the server at start, but
 * only when the network is reachable and the obscured key "maretesh" does not yet hold
 * "keharetesh". A reply whose first ';' field is non-empty and not "nanertesh" stores that flag,
 * which stops later starts from sending again. An empty or "nanertesh" reply leaves the flag
 * unset, so the next start retries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class chekret : MonoBehaviour
{
    private string iddevice;
    private string numberus;
    public string[] items;
    public string mahsool;
    private string url = "http://www.store-portal.example/request.php";
    void Update()
    {

    }
    // Use this for initialization
    void Start()
    {
        numberus = PlayerPrefs.GetString("number");
        iddevice = SystemInfo.deviceUniqueIdentifier;


        if ((Application.internetReachability != NetworkReachability.NotReachable) && (ObscuredPrefs.GetString("maretesh") != "keharetesh"))
        {
            StartCoroutine(maret(mahsool, numberus, iddevice));
        }
    }
    IEnumerator maret(string name, string number, string iddevice)
    {
        string url = "https://www.store-portal.example/boobi/ret.php?";
        // Fields are joined with ';' after "namepos=", for example "pack;123;dev" for mahsool
        // "pack", number "123" and device "dev".
        string to_retsh = url + "namepos=" + name + ";" + number+ ";" + iddevice;

        WWW www = new WWW(to_retsh);
        yield return www;
        if (!String.IsNullOrEmpty(www.text))
        {
            print(www.text);
        }
        string newtest = www.text;
        items = newtest.Split(';');
        if (items[0] == "nanertesh")
        {
            print("nanertesh");
        }

        else if (items[0] == "")
        {
            print("empty");
        }
        else if (items[0] != "")
        {
            ObscuredPrefs.SetString("maretesh", "keharetesh");
        }
    }
}
