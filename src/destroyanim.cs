using UnityEngine;

public class destroyanim : MonoBehaviour
{
    public GameObject bobidie;
    /// <summary>
    /// Spawns bobidie whenever this is disabled, which also happens when it is destroyed.
    /// </summary>
    private void OnDisable()
    {
        Instantiate(bobidie, transform.position, Quaternion.identity);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
