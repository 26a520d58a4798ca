/*
 * Captures the stored number, the discount text, namemahsool and the device identifier into static
 * fields, which outlive scene loads. sendinfo then loads scene lev so the next scene can read
 * them. paybrowser instead joins them with ';' after "information=" and opens that address in the
 * browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class sendinfopay : MonoBehaviour
{
    public Text txttkhfif;
    public string namemahsool;
    public string lev;
    public static  string numberus;
    public static string tkhafif;
    public static string mahsol;
    public static string iddevice;
    public void sendinfo()
    {
        numberus = PlayerPrefs.GetString("number");
        tkhafif = txttkhfif.text;
        mahsol = namemahsool;
        iddevice= SystemInfo.deviceUniqueIdentifier;
        SceneManager.LoadScene(lev);
    }
    public void paybrowser()
    {
        numberus = PlayerPrefs.GetString("number");
        tkhafif = txttkhfif.text;
        mahsol = namemahsool;
        iddevice = SystemInfo.deviceUniqueIdentifier;
        string url = "https://www.store-portal.example/request.php?";
        string to_ret = url + "information=" + mahsol + ";" + numberus + ";" + tkhafif + ";" + iddevice;
        Application.OpenURL(to_ret);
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
