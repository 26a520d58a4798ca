/*
 * Fills the player's profile screen. Start marks the login as done for splash, then either shows
 * cached profile data or asks the server whether the stored phone number is registered. An unknown
 * number is registered with the name, city and gens saved by login and selectgens. For a known
 * number, its coin and cup values are downloaded into ObscuredPrefs. Each successful path ends in
 * showinformationuser, which fills the texts and toggles the gens and cup objects one second
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class registeruser : MonoBehaviour
{

    string numberus;
    public string[] items;
    public string[] items0;
    public string[] items1;
    public Text name;
    public Text city;
    public Text coin;
    public GameObject[] gens;
    public GameObject[] cup;


    public string numberuss;
    public string nameus;
    public string namecity;
    public string genss;
    // Use this for initialization
    void Start()
    {
        // splash reads this value to go straight to the main scene on later launches.
        ObscuredPrefs.SetString("login", "keha");

        numberuss = PlayerPrefs.GetString("number");
        nameus = System.Collections.Fa.faConvert(PlayerPrefs.GetString("name"));
        namecity = System.Collections.Fa.faConvert(PlayerPrefs.GetString("city"));
        genss = PlayerPrefs.GetString("gens");


        // login.Start resets this flag to 0, so a fresh login always goes through the server
        // checks.
        if (PlayerPrefs.GetInt("checkregister") == 1)
        {
            StartCoroutine(showinformationuser());

        }
        else
        {
            try
            {
                StartCoroutine(chekregister(numberuss));
            }
            catch
            {

            }
        }

    }


    void Update()
    {
    }




    IEnumerator chekregister(string number)
    {
        string url_st = "https://www.gameserver.example/user/userdowoom/chekregdow.php?number=";
        WWW aswer_chekregister = new WWW(url_st + number);
        yield return aswer_chekregister;
        if (!string.IsNullOrEmpty(aswer_chekregister.text))
        {
            print(aswer_chekregister.text);
        }

        string numberschek = aswer_chekregister.text;

        // Splitting an empty reply yields one empty element, so items[0] always exists.
        items = numberschek.Split(';');


        // Only the first field picks the branch; a first field other than these three values
        // leaves the screen unfilled.
        if (items[0] == "nanertesh")
        {
            print("no user");

            StartCoroutine(registerus(numberuss, nameus, namecity, genss));
        }
        else if (items[0] == "")
        {
            print("empty");

            
        }
        else if (items[0] == "yes")
        {
            PlayerPrefs.SetInt("checkregister", 1);
            if (PlayerPrefs.GetInt("readinfo") != 1)
            {
                print("show user");
            }
            
            StartCoroutine(showuser(numberuss));
        }
    }

    IEnumerator registerus(string number, string us, string city, string gens)
    {
        string url_st = "https://www.gameserver.example/user/userdowoom/insertusdow.php?namepos=";

        // Fields are joined with ';' in the order number, name, city, gens; name and city have
        // already passed through Fa.faConvert.
        WWW www_register = new WWW(url_st + number + ";" + us + ";" + city + ";" + gens);
        yield return www_register;
        if (!string.IsNullOrEmpty(www_register.text))
        {
            print(www_register.text);
        }
        // Only the exact reply "register;", with its trailing semicolon, counts as success.
        if (www_register.text == "no register;")
        {
            print("no register");

        }
        else if (www_register.text == "")
        {
            print("empty register");
        }
        else if (www_register.text == "register;")
        {
            print("yes rgister");
            PlayerPrefs.SetInt("checkregister", 1);
            StartCoroutine(showinformationuser());
        }
    }

    IEnumerator showuser(string number)
    {
        string url_st = "https://www.gameserver.example/user/userdowoom/showinfous.php?number=";

        WWW www_showinfo = new WWW(url_st + number);
        yield return www_showinfo;
        if (!string.IsNullOrEmpty(www_showinfo.text))
        {
            print(www_showinfo.text);
        }

        string showuserinfo = www_showinfo.text;

        items1 = showuserinfo.Split(';');

        

        // The first ';'-separated piece must carry both keys: "coin25/cup1" gives coin 25 and cup
        // "1". Convert.ToInt32 throws FormatException if the coin text is not numeric.
        if (items1[0] != "")
        {
            ObscuredPrefs.SetInt("pil", Convert.ToInt32(getvaludata(items1[0], "coin")));


            ObscuredPrefs.SetString("cup", getvaludata(items1[0], "cup"));

            PlayerPrefs.SetInt("readinfo", 1);
        }
        StartCoroutine(showinformationuser());
    }


    /// <summary>
    /// Returns the text after the first occurrence of key, cut at the next '/'. Example: with data
    /// "coin25/cup1", key "coin" gives "25" and key "cup" gives "1".
    /// </summary>
    string getvaludata(string data, string key)
    {
        string value = data.Substring(data.IndexOf(key) + key.Length);
        if (value.Contains("/"))
        {
            value = value.Remove(value.IndexOf("/"));
        }

        return value;
    }

    IEnumerator showinformationuser()
    {
        yield return new WaitForSeconds(1);
        name.text = PlayerPrefs.GetString("name");
        city.text = PlayerPrefs.GetString("city");
        // Coins come from ObscuredPrefs "pil", which showuser writes.
        coin.text = System.Collections.Fa.faConvert(ObscuredPrefs.GetInt("pil").ToString());
        // Only "g" or "b" switches the gens objects, and any other value leaves both as they were;
        // the cup pair works the same way with "1" and "0".
        if (PlayerPrefs.GetString("gens") == "g")
        {
            gens[0].SetActive(true);
            gens[1].SetActive(false);

        }else if(PlayerPrefs.GetString("gens") == "b")
        {
            gens[1].SetActive(true);
            gens[0].SetActive(false);
        }

       if(ObscuredPrefs.GetString("cup") == "1")
        {
            cup[0].SetActive(true);
            cup[1].SetActive(false);
        }else if(ObscuredPrefs.GetString("cup") == "0")
        {
            cup[0].SetActive(false);
            cup[1].SetActive(true);
        }


    }
}
