using UnityEngine;

public class rotat_coin : MonoBehaviour
{
    public float speed_;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns speed_ degrees per second about the negative y axis.
        transform.Rotate(Vector3.down * speed_ * Time.deltaTime);
    }
}
