using UnityEngine;
using UnityEngine.SceneManagement;
public class destroy_ : MonoBehaviour {
    public GameObject lev_next;
   

    /// <summary>
    /// Reveals the next level object when this one is destroyed; exceptions are ignored.
    /// </summary>
    private void OnDestroy()
    {
        try
        {
            lev_next.SetActive(true);
        }
        catch
        { }
       
    }
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
