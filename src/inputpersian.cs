/*
 * Every frame, view_ shows inputtext's text after passing it through Fa.faConvert.
 */
using UnityEngine;
using UnityEngine.UI;

public class inputpersian : MonoBehaviour
{
    public Text inputtext;
    public Text view_;


    void Update()
    {
        view_.text = System.Collections.Fa.faConvert(inputtext.text);
    }
}
