using UnityEngine;

public class transformpos : MonoBehaviour
{
    public GameObject posation_;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies posation_'s position each frame.
        transform.position = posation_.transform.position;
    }
}
