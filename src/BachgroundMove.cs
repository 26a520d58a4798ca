/*
 * Scrolls this object along x with the player's Rigidbody2D velocity, but only while StopWall is
 * not stopping and the player's speedx is 6.
 */
using UnityEngine;

public class BachgroundMove : MonoBehaviour
{
    public float speed;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Any exception is silently ignored, such as a null static instance before StopWall or
        // charecter_move has run Start.
        try
        {
            if (!StopWall.instance.stop&& charecter_move.instance.speedx==6)
            {
                
                    transform.position += new Vector3((charecter_move.instance.Rb.velocity.x) * speed, 0, 0);
                
            }
        }
        catch
        {

        }
    }
}
