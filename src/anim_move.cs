using UnityEngine;

public class anim_move : MonoBehaviour
{
    public Animator anim;
    public string animation_;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Requested every frame, so the state is forced back whenever anything leaves it.
        anim.Play(animation_);
    }
}
