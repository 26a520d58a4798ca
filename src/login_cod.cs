/*
 * Handles the second login step. It sends the typed code, together with the phone number that
 * login saved, to a remote endpoint, and shows the select_gens panel when the reply is exactly
 * "ha". Requests are sent only while timer_del's shared countdown has time left; once it reaches
 * 0:00 the button does nothing. Offline use and rejected codes show error panels that del_nosend
 * hides after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Data.SqlClient;
using System.Text;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Security.Cryptography;
using System.Net.Mail;



public class login_cod : MonoBehaviour
{
    string url = "https://www.gameserver.example/sms/logincod.php?information=";
    public string[] items;
    public Text time_;
    public InputField cod;
    public string lev;
    string number_;
    public GameObject loading;
    public GameObject select_gens;
    public GameObject nosend;
    public GameObject nonet;
    public GameObject nos;

    // Use this for initialization
    void Start()
    {

    }
    public void logincod()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            loading.SetActive(true);
            nosend.SetActive(true);
            nonet.SetActive(true);
            StartCoroutine(del_nosend());
        }

        else if (timer_del.timeint > 0 || timer_del.timesec > 0)
        {
            loading.SetActive(true);
            number_ = PlayerPrefs.GetString("number");
            StartCoroutine(send_information(cod.text, number_));

        }
    }

    IEnumerator send_information(string cod, string number)
    {


        WWW aswer_ = new WWW(url + cod + ";" + number + ";");
        yield return aswer_;

        if (aswer_.text == "ha")
        {
            select_gens.SetActive(true);

        }
        else
        {
            nosend.SetActive(true);

            nos.SetActive(true);
            StartCoroutine(del_nosend());
          
        }
    }


    IEnumerator del_nosend()
    {
        yield return new WaitForSeconds(3);
        nosend.SetActive(false);
        nos.SetActive(false);
        nonet.SetActive(false);
    }
}
