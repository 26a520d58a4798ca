/*
 * Scrolls a ScrollRect horizontally while one of two on-screen buttons is held, and shows or hides
 * the two arrow buttons based on the current position. A press, routed through scrolmove.presed,
 * sets mousdown plus a direction flag. Update then moves the position by 0.01 per frame until the
 * left mouse button is released.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrolrectscript : MonoBehaviour {

    public ScrollRect scrolrect;
    bool mousdown;
    bool butondown;
    bool butonup;
    public GameObject btnr;
    public GameObject btnl;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (mousdown)
        {

            // If both flags are set, the down direction wins. Movement is per frame, so at 60 fps
            // the position changes by 0.6 per second.
            if (butondown == true)
            {
                scrolleft();

            }
            else if (butonup == true)
            {
                scrolright();
            }

        }


        // Below 0 only btnr shows, above 1 only btnl shows, and both show in between.
        if(scrolrect.horizontalNormalizedPosition < 0)
        {
            btnr.SetActive(true);
            btnl.SetActive(false);
        }else if(scrolrect.horizontalNormalizedPosition > 1)
        {
            btnr.SetActive(false);
            btnl.SetActive(true);
        }else
        {
            btnr.SetActive(true);
            btnl.SetActive(true);
        }
		
	}

    public void butondownispresed()
    {
        mousdown = true;
        butondown = true;
    }
    public void butonupispresed()
    {
        mousdown = true;
        butonup = true;
    }


    void scrolleft()
    {
        if (Input.GetMouseButtonUp(0))
        {
            mousdown = false;
            butondown = false;
        }
        else
        {
            scrolrect.horizontalNormalizedPosition -= 0.01f;
        }
    }
    void scrolright()
    {
        if (Input.GetMouseButtonUp(0))
        {
            mousdown = false;
            butonup = false;
        }
        else
        {
            scrolrect.horizontalNormalizedPosition += 0.01f;
        }

    }
}
