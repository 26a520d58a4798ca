using UnityEngine;

public class enbel_klick : MonoBehaviour {
    public GameObject g1;
    public GameObject g2;

	// Use this for initialization
	void Start () {
		
	}
    /// <summary>
    /// Needs a collider on this object to receive clicks; hides g1 and shows g2.
    /// </summary>
    private void OnMouseDown()
    {
        g1.SetActive(false);
        g2.SetActive(true);

    }
    // Update is called once per frame
    void Update () {
		
	}
}
