using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class backpay : MonoBehaviour
{
    /// <summary>
    /// Static, so the value survives the scene load into paypro.
    /// </summary>
    public static string taypepay;
    public GameObject show;
    // Start is called before the first frame update
    void Start()
    {
        // Reset to no on each start; only backtraknesh sets it to yes.
        taypepay = "no";
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void backtraknesh()
    {
        show.SetActive(false);
        taypepay = "yes";
        SceneManager.LoadScene("paypro");
    }
}
