/*
 * Fetches the price for mahsool and shows it with or without a discount. paymahsool opens the
 * request page in the browser, and after that a focus change re-queries the server and shows
 * sucsess objects according to the reply. Price data arrives as one text of key/value pairs
 * separated by '/', read with getvaludata, and the chosen price and code are kept in the statics
 * amounsend and codt. A confirming reply stores "keharetesh" under the obscured key "maretesh",
 * which also blocks further checks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class chektakhfif : MonoBehaviour
{
    public string[] items;
    public string mahsool;
    public GameObject paneltkhfif;
    public Text amount;
    public Text amountnew;
    public Text descript;
    public GameObject[] gtakhfif;
    public GameObject btnpay;
    string url = "http://www.store-portal.example/request.php";
    public static string codt;
    private string iddevice;
    private string numberus;
    public string[] items0;
    public Text codtakhfif;
    public GameObject[] sucsess;
    public static int amounsend;
    private int c;
    private int r;
    // Use this for initialization
    void Start()
    {
        Screen.orientation = ScreenOrientation.LandscapeRight;
        numberus = PlayerPrefs.GetString("number");
        iddevice = SystemInfo.deviceUniqueIdentifier;

    }
    public void copycod()
    {
        GUIUtility.systemCopyBuffer = SystemInfo.deviceUniqueIdentifier;
    }
    // Update is called once per frame
    void Update()
    {

        // c stays 0 until a reply with a non-empty first field arrives, so until then a new
        // request starts every frame while online.
        if (Application.internetReachability != NetworkReachability.NotReachable && c == 0)
        {
            StartCoroutine(checktakhfif_(mahsool));
            print(c);
        }

    }
    IEnumerator checktakhfif_(string name)
    {
        string url = "https://www.store-portal.example/user/userdowoom/showtkhfif.php?";
        string to_retsh = url + "mahsool=" + name ;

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
        }

        else if (items[0] == "")
        {
        }
        else if (items[0] != "")
        {
            c++;
            paneltkhfif.SetActive(true);
            // An amountnew of "0" shows only the plain amount and sends it. Any other value shows
            // the three gtakhfif objects, the description and the new amount, and amounsend takes
            // amountnew. Convert.ToInt32 throws on non-numeric text, ending the coroutine before
            // btnpay appears.
            if (getvaludata(items[0], "amountnew") == "0")
            {
                amount.text = getvaludata(items[0], "amount");
                codt= getvaludata(items[0], "codt");
                amounsend= Convert.ToInt32(getvaludata(items[0], "amount"));
                btnpay.SetActive(true);
            }
            else {
                gtakhfif[0].SetActive(true);
                gtakhfif[1].SetActive(true);
                gtakhfif[2].SetActive(true);
                amount.text = getvaludata(items[0], "amount");
                amountnew.text = getvaludata(items[0], "amountnew");
                codt = getvaludata(items[0], "codt");
                descript.text = System.Collections.Fa.faConvert(getvaludata(items[0], "description"));
                amounsend = Convert.ToInt32(getvaludata(items[0], "amountnew"));
                btnpay.SetActive(true);
            }
            
        }
    }


    public void paymahsool()
    {
        numberus = PlayerPrefs.GetString("number");
        string url = "https://www.store-portal.example/request.php?";
        string to_retsh = url + "information=" + mahsool + ";" + numberus +";"+ codtakhfif.text+";" + iddevice;
        Application.OpenURL(to_retsh);
        // r counts browser opens; OnApplicationFocus checks the result only after at least one.
        r++;

    }
    void OnApplicationFocus()
    {

        if ((ObscuredPrefs.GetString("maretesh") != "keharetesh")&&(r>0))
        {
            StartCoroutine(maret(mahsool, numberus, iddevice));
        }
        

    }
    IEnumerator maret(string name, string number, string iddevice)
    {
        string url = "https://www.store-portal.example/boobi/ret.php?";
        string to_retsh = url + "namepos=" + name + ";" + number + ";" + iddevice;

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
            sucsess[2].SetActive(true);
        }

        else if (items[0] == "")
        {
            print("empty");
            sucsess[2].SetActive(true);
        }
        else if (items[0] != "")
        {
            ObscuredPrefs.SetString("maretesh", "keharetesh");
            sucsess[0].SetActive(true);
            sucsess[1].SetActive(false);
        }
    }
    private string getvaludata(string data, string key)
    {
        // Takes the text after the first match of key, up to the next '/'. For
        // "amount1200/amountnew900/codtX", key "amountnew" is found at 11, giving "900/codtX" and
        // then "900", while key "amount" matches at 0 and yields "1200". A missing key makes
        // IndexOf return -1, so the substring starts at key.Length - 1.
        string value = data.Substring(data.IndexOf(key) + key.Length);
        if (value.Contains("/"))
            value = value.Remove(value.IndexOf("/"));
        return value;
    }
}
