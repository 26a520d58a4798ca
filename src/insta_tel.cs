/*
 * Three button handlers, each opening one configured string (insta, tel or sit) with
 * Application.OpenURL.
 */
using UnityEngine;


public class insta_tel : MonoBehaviour {
    public string insta;
    public string tel;
    public string sit;

    public void loadinsta()
    {
        Application.OpenURL(insta);
    }

    public void loadtel()
    {
        Application.OpenURL(tel);
    }

    public void loadsite()
    {
        Application.OpenURL(sit);
    }
}
