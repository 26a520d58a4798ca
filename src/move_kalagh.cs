/*
 * Slides back_anim_ left by speed_ each frame and, once it is more than 20 units left of kaj,
 * jumps it to 12 units right of camer1. With kaj at x 0, the jump happens once back_anim_ is below
 * x -20.
 */
using UnityEngine;

public class move_kalagh : MonoBehaviour
{
    public GameObject back_anim_;
    public Camera camer1;
    public GameObject kaj;
    public float speed_;
  
    void Start()
    {
       
    }
   
    // Update is called once per frame
    void Update()
    {
        if (back_anim_.transform.position.x < kaj.transform.position.x - 20)
        {
            back_anim_.transform.position = new Vector2(camer1.transform.position.x + 12, back_anim_.transform.position.y);
        }
        else
        {
            back_anim_.transform.position = new Vector2(back_anim_.transform.position.x - speed_, back_anim_.transform.position.y);
        }
        
    }

}
