/*
 * When a collider tagged name_obj enters, publishes how_q to speak_kalakh and plays sound how_q
 * after stopping the rest, unless it is already playing. This object is then destroyed a second
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class colision_soal_sound : MonoBehaviour
{
    public AudioSource[] soundsoal = new AudioSource[2];
    public string name_obj;
    public int how_q;
  

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag(name_obj))
        {
            // how_q must be a valid index into both this array and speak_kalakh's soundsoal, since
            // that class reads its own array with the shared value.
            speak_kalakh.how_q = how_q;
            if (!soundsoal[how_q].isPlaying)
            {
                for (int i = 0; i < soundsoal.Length; i++)
                {
                    soundsoal[i].Stop();
                }
                    soundsoal[how_q].Play();
                StartCoroutine(delsound());
            }

        }
    }
    public IEnumerator delsound()
    {
        yield return new WaitForSeconds(1f);
            Destroy(gameObject);
            
    }
}
