using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class how_manfee : MonoBehaviour
{
    public float how_manfe_;
    // Start is called before the first frame update
    void Start()
    {
        // Overwrites the stored manfee with this inspector value each time it starts.
        ObscuredPrefs.SetFloat("manfee", how_manfe_);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
