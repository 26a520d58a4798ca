using UnityEngine;
using UnityEngine.SceneManagement;
public class des_angosht : MonoBehaviour {
    public GameObject panel_;
  

    /// <summary>
    /// Any exception during teardown is ignored so destruction still completes.
    /// </summary>
    private void OnDestroy()
    {
        try
        {
            Destroy(panel_);
        }catch
        { }
        
    }
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
