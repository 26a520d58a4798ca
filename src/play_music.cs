/*
 * Plays music_ when this object's collider is clicked.
 */
using UnityEngine;

public class play_music : MonoBehaviour {
    public AudioSource music_;
    private void OnMouseDown()
    {
        music_.Play();
    }

}
