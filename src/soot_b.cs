using UnityEngine;

public class soot_b : MonoBehaviour
{
    public GameObject projecttile;

    public Vector2 offset = new Vector2(0.4f, .1f);

    public Vector2 velocity;
    public static int tircount;

    void Start()
    {
        tircount = 0;
    }

    public void soot()
    {
        // As in event_ghols, localScale.x is the facing sign: it mirrors the spawn offset and the speed.
        GameObject arrow = Instantiate(projecttile, (Vector2)transform.position + (offset * transform.localScale.x), Quaternion.identity);
        arrow.GetComponent<Rigidbody2D>().velocity = new Vector2(velocity.x * transform.localScale.x, velocity.y);
        Destroy(arrow, 2f);
        tircount++;
    }
}
