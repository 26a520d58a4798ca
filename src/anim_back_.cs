/*
 * Drives a looping background decoration. At start, and whenever back_anim_ drifts more than 8
 * units left of kaj, it shows a random number of the bird or abr objects, chosen by name_, and
 * jumps back_anim_ to 12 units right of the camera. Otherwise it slides back_anim_ left by speed
 * every frame, and walkright pushes it right by the same step.
 */
using UnityEngine;

public class anim_back_ : MonoBehaviour
{
    public string name_;
    public GameObject[] bird = new GameObject[6];
    public GameObject[] abr = new GameObject[5];
    private int r;
    public GameObject back_anim_;
    public GameObject kaj;
    public float speed;
    private Vector2 oldPos;
    public Camera camer1;
    void Start()
    {
        if (name_ == "bird")
        {
            // Random.Range with ints excludes the upper bound, so r is 1 to 5 and the first r
            // birds are shown; for abr the start range is 1 to 4.
            r = Random.Range(1, 6);
            for (int i = 0; i < r; i++)
            {
                bird[i].SetActive(true);
            }
        }
        else if (name_ == "abr")
        {
            r = Random.Range(1, 5);
            for (int i = 0; i < r; i++)
            {
                abr[i].SetActive(true);
            }
        }
        oldPos = transform.position;
       
    
    }
   
    // Update is called once per frame
    void Update()
    {
        if (back_anim_.transform.position.x < kaj.transform.position.x - 8)
        {
            if (name_ == "bird")
            {
                // Only the first five entries are cleared here, then a fresh count of 1 to 5 is
                // activated again from index 0.
                for (int i = 0; i < 5; i++)
                {
                    bird[i].SetActive(false);
                }
                r = Random.Range(1, 6);
                for (int i = 0; i < r; i++)
                {
                    bird[i].SetActive(true);
                }
            }
            else if (name_ == "abr")
            {
                for (int i = 0; i < 5; i++)
                {
                    abr[i].SetActive(false);
                }
                r = Random.Range(1, 6);
                for (int i = 0; i < r; i++)
                {
                    abr[i].SetActive(true);
                }
            }
            back_anim_.transform.position = new Vector2(camer1.transform.position.x + 12, back_anim_.transform.position.y);
        }
        else
        {
            back_anim_.transform.position = new Vector2(back_anim_.transform.position.x - speed, back_anim_.transform.position.y);
        }
    }

    void Movplayer(float playerspeed)
    {

    }

    public void walkleft()
    {

    }

    public void walkleftup()
    {

    }

    public void walkright()
    {
        back_anim_.transform.position = new Vector2(back_anim_.transform.position.x + speed, back_anim_.transform.position.y);
    }

    public void walkrightup()
    {

    }

}
