using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class butoonsore : MonoBehaviour
{
   public GameObject btn;

    // Start is called before the first frame update
    void Start()
    {
        
        // The button only shows on the second and later runs. The first run just stores "on" and
        // leaves btn as it is.
        if (PlayerPrefs.GetString("storee_b", "") == "on")
        {
            btn.SetActive(true);
        }
        else 
        {
            PlayerPrefs.SetString("storee_b", "on");

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
