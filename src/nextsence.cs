/*
 * Handles the Escape key, which Unity also raises for the Android back button. In the scene with
 * build index 0 it quits the application; in any other scene it loads lev.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nextsence : MonoBehaviour {

    int sencindex;
    public string lev;
    // Use this for initialization
    void Start()
    {
        sencindex = SceneManager.GetActiveScene().buildIndex;


    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (sencindex == 0)
            {
              
                Application.Quit();
            }
            else
            {
                SceneManager.LoadScene(lev);
            }
        }

    }

    public void nextsencese()
    {

    }
}
