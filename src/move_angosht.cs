/*
 * Moves this object toward maghsad with iTween over time_s seconds, using ease-in-out sine, and
 * snaps it back to its start position on arrival so the motion repeats. Update reissues the tween
 * every frame until the two positions compare equal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class move_angosht : MonoBehaviour {
    public GameObject maghsad;

    public float time_s;
    Vector2 oldPos;

    // Use this for initialization
    void Start () {
        oldPos = transform.position;
            iTween.MoveTo(this.gameObject, iTween.Hash("position", maghsad.transform.position, "time", time_s, "easetype", iTween.EaseType.easeInOutSine));

    }
	
	// Update is called once per frame
	void Update () {
        if (this.gameObject.transform.position == maghsad.transform.position)
        {
            transform.position = oldPos;
        }    
        else
        {
            iTween.MoveTo(this.gameObject, iTween.Hash("position", maghsad.transform.position, "time", time_s, "easetype", iTween.EaseType.easeInOutSine));
        }
    }
}
