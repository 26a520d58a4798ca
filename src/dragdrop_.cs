/*
 * Drags the object with the mouse, playing sound_drop on press. On release it snaps onto target
 * when within distance world units.
 */
using UnityEngine;
public class dragdrop_ : MonoBehaviour
{
    public float distance;
    public GameObject target;
    public AudioSource sound_drop;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnMouseDrag()
    {
        Vector2 mousePosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

        // The result is cast back to Vector2, so the object's z becomes 0 on the next line.
        Vector2 objposition = Camera.main.ScreenToWorldPoint(mousePosition);
        transform.position = objposition;
    }
    void OnMouseUp()
    { 
        if (Vector2.Distance(transform.position, target.transform.position) <= distance)
        {
            transform.position = target.transform.position;
        }
    }
   
    void OnMouseDown()
    {
        if (!sound_drop.isPlaying)
        {
            sound_drop.Play();
        }
    }
    


}
