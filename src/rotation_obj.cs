using UnityEngine;

public class rotation_obj : MonoBehaviour
{
    public int a;
    public void spin()
    {
        // Turns a degrees per second about z.
        transform.Rotate(0f, 0f, (a) * Time.deltaTime);
    }

    // Update is called once per frame
    void Update()
    {
        spin();
    }
}
