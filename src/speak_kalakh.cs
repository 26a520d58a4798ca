/*
 * Clicking this collider plays sound how_q after stopping the others, unless it is already
 * playing. Update shows "kalagh_idel" while that sound plays and "kalakh_" otherwise. how_q is
 * static, so the value set by colision_soal_sound applies to every instance.
 */
using UnityEngine;

public class speak_kalakh : MonoBehaviour
{
    public AudioSource[] soundsoal = new AudioSource[2];
    public Animator anim;
    public static int how_q;
    void OnMouseDown()
    {

        if (!soundsoal[how_q].isPlaying)
        {
            for (int i = 0; i < soundsoal.Length; i++)
            {
                soundsoal[i].Stop();
            }
            soundsoal[how_q].Play();
        }



    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (soundsoal[how_q].isPlaying)
        {
            anim.Play("kalagh_idel");
        }
        else {
            anim.Play("kalakh_");
        }
    }
}
