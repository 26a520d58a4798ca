/*
 * Acts as a trigger zone. While a collider whose name contains "Player" stays inside, it sets stop
 * and drops charecter_move's speedx to 5, and leaving restores 6.
 */
using UnityEngine;

public class StopWall : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start and read by charecter_move and BachgroundMove, so it is null until this
    /// Start has run.
    /// </summary>
    public static StopWall instance;
    public bool stop;
    void Start()
    {
        instance = this;
    }

    void OnTriggerStay2D(Collider2D other)
    {
        
            if (other.name.Contains("Player"))
            {
                stop = true;
                charecter_move.instance.speedx = 5;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.name.Contains("Player"))
        {
            stop = false;
            charecter_move.instance.speedx = 6;
        }
    }
}
