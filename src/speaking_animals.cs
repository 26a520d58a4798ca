/*
 * Clicking plays speak unless it is already playing, and Update switches between the idel and
 * speaking animation states according to whether speak is playing. Whenever tashvigh plays, speak
 * is stopped each frame, so tashvigh takes precedence.
 */
using UnityEngine;

public class speaking_animals : MonoBehaviour
{
    public AudioSource speak;
    public AudioSource tashvigh;
    public Animator anim;
    public string idel;
    public string speaking;
    private int q_sound;
    void OnMouseDown()
    {
       
            if (q_sound==1 && !speak.isPlaying)
            {
                speak.Play();
            }

        
        
    }
    void Start()
    {
        q_sound = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (!speak.isPlaying)
        {
            anim.Play(idel);
        }
        else if (speak.isPlaying)
        {
            anim.Play(speaking);
        }
        if (tashvigh.isPlaying)
        {
            speak.Stop();
        }
       
    }

    

}
