/*
 * Handles the first login step. It checks that the name, city and phone fields are filled, then
 * sends the phone number and a four-digit code to a remote endpoint. A reply of exactly "0" saves
 * the entered values in PlayerPrefs and shows the code-entry panel; 180 seconds later it asks the
 * server to drop the code. Any other reply, or no connectivity, shows an error panel that
 * del_nosend hides after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Data.SqlClient;
using System.Text;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Security.Cryptography;
using System.Net.Mail;



public class login : MonoBehaviour
{
    string url = "https://www.gameserver.example/sms/SMS.php?information=";
    public string[] items;
    public Text name;
    public Text city;
    public InputField number_;
    public Animator anim;
    string phon;
    /// <summary>
    /// Stays 0 until Start first generates a value. Because it is static, it survives scene
    /// reloads, so the same code is reused for every send in one run.
    /// </summary>
    static int numrnd;
    public GameObject nosend;
    public GameObject nos;
    public GameObject nonet;
    public GameObject entercod;
    public GameObject loading;
    public Animation fieldempty;
    // Use this for initialization
    void Start()
    {
        // Resetting checkregister to 0 makes registeruser check registration with the server again
        // instead of showing cached data.
        PlayerPrefs.SetInt("checkregister", 0);
        PlayerPrefs.SetInt("readinfo", 0);
        if (numrnd == 0) {
            numrnd = securecode(1000, 9999);
            PlayerPrefs.SetInt("numrnd", numrnd);
        }
    }

    static int securecode(int min, int max)
    {
        byte[] buf = new byte[4];
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(buf);
        }
        // Taking a random 32-bit value modulo max - min gives min up to max - 1; for (1000, 9999)
        // the result lies in 1000 to 9998.
        return min + (int)(BitConverter.ToUInt32(buf, 0) % (uint)(max - min));
    }

    public void loginuser()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            loading.SetActive(true);
            nosend.SetActive(true);

            nonet.SetActive(true);

            StartCoroutine(del_nosend());
        }
        else
        {
            if(name.text == "" || city.text == "" || number_.text == "")
            {
                fieldempty.Play();

            }else
            {

                

                phon = number_.text;
                // Prefixes a 0 when the number does not start with one, so "912" becomes "0912"; a
                // number that already starts with 0 is sent unchanged.
                if (phon.IndexOf('0') != 0)
                {

                    phon = "0" + number_.text;
                }
                loading.SetActive(true);
                StartCoroutine(send_information(phon, numrnd));

            }
           
        }
       
    }

    IEnumerator send_information(string number, int numrnd)
    {
        WWW aswer_ = new WWW(url + number + ";" + numrnd+";");
        yield return aswer_;
        // Success is the single character "0"; the number saved is phon, the form with the leading
        // 0.
        if (aswer_.text == "0")
        {
            PlayerPrefs.SetString("number", phon);
            PlayerPrefs.SetString("name", name.text);
            PlayerPrefs.SetString("city", city.text);

            entercod.SetActive(true);
            

            StartCoroutine(yeld_del());
        }
        else
        {
            nosend.SetActive(true);
            nos.SetActive(true);
            StartCoroutine(del_nosend());
           
        }
    }

    IEnumerator yeld()
    {
        yield return new WaitForSeconds(1);
    }

    IEnumerator yeld_del()
    {
        yield return new WaitForSeconds(180);
        StartCoroutine(del_information(phon));
    }

    IEnumerator del_information(string number)
    {
        WWW aswer_ = new WWW("https://www.gameserver.example/sms/delcod.php?information=" + number+";");
        yield return aswer_;
    }

    IEnumerator del_nosend()
    {
        yield return new WaitForSeconds(3);
        nosend.SetActive(false);
        nos.SetActive(false);
        nonet.SetActive(false);

    }
 }
