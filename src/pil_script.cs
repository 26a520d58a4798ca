using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class pil_script : MonoBehaviour
{
    public UnityEngine.UI.Text pil_txt;
    private int pil;
    // Start is called before the first frame update
    void Start()
    {
        // Only when levpil is 0: adds the number shown in pil_txt to pil, then sets levpil to 1.
        if (ObscuredPrefs.GetInt("levpil", 0) == 0)
        {
            pil = ObscuredPrefs.GetInt("pil");

            // Convert.ToInt32 throws FormatException if the text is not a whole number.
            ObscuredPrefs.SetInt("pil", pil + System.Convert.ToInt32(pil_txt.text)); 
            ObscuredPrefs.SetInt("levpil", 1);
        }
        else if (PlayerPrefs.GetInt("levpil", 0) == 1)
        {
            ObscuredPrefs.SetInt("levpil", 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // After Start, the text always mirrors the stored total.
        pil_txt.text = ObscuredPrefs.GetInt("pil", 0).ToString();
    }
}
