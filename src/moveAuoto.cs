/*
 * Walks a 2D body sideways at speedx and sets the animator's "s" and "p" bools to match. Walking
 * resumes 0.5 seconds after the tashvigh audio is silent and the static move_ flag is true. A
 * trigger tagged "mane" stops the body, any other trigger clears the stop, and CallMove also
 * clears it when destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(Rigidbody2D))]
public class moveAuoto : MonoBehaviour
{

    public Animator anim;
    public Rigidbody2D Rb;
    public static bool move_ = true;

    public float speedx;

    public string idel, walk;

    float speedd;
    public AudioSource tashvigh;

    public static moveAuoto instance;
    // Use this for initialization
    void Start()
    {
        instance = this;
        anim = GetComponent<Animator>();
        Rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Applies the speed chosen on earlier frames before this frame decides whether to stop or
        // to schedule walking again.
        Movplayer(speedd);
        if (tashvigh.isPlaying == false && move_ == true)
        {
            StartCoroutine(Delymove());
        }
        else
        {
            speedd = 0;
            anim.SetBool("s", false);
            anim.SetBool("p", true);

        }

    }



    IEnumerator Delymove()
    {
        yield return new WaitForSeconds(0.5f);
        speedd = speedx;

    }

    private void Movplayer(float playerspeed)
    {
        if (playerspeed < 0 || playerspeed > 0)
        {
            anim.SetBool("s", true);
            anim.SetBool("p", false);


        }
        if (playerspeed == 0)
        {
            anim.SetBool("s", false);
            anim.SetBool("p", true);
        }
        // Sets only the horizontal velocity from speedd and keeps the current vertical velocity.
        Rb.velocity = new Vector2(speedd, Rb.velocity.y);
    }

    public void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.CompareTag("mane"))
        {
            move_ = false;
            speedd = 0;
            anim.SetBool("s", false);
            anim.SetBool("p", true);
        }
        else
        {
            move_ = true;
        }


    }
}
