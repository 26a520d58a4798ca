using UnityEngine;

public class speak_anim_b : MonoBehaviour
{
    public Animator anim;
    public AudioSource speak_audio;
    public string speak_;
    public string idel_;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Restarts speak_ every frame while the clip plays.
        if (speak_audio.isPlaying)
        {
            anim.Play(speak_);
        }
    }
}
