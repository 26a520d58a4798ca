using UnityEngine;

public class folower_cha : MonoBehaviour
{
    public Transform player;
    private Transform local_;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Stays one unit left of the player, keeping its own y and z.
        transform.position = new Vector3(player.position.x - 1, transform.position.y, transform.position.z);
        Vector3 scal1 = transform.localScale;
        // Opposite x scale to the player, mirroring its facing.
        scal1.x = -player.transform.localScale.x;
        transform.localScale = scal1;
    }
}
