/*
 * Moves the player character from button calls. walkleft and walkright set a signed horizontal
 * speed, the release methods zero it, and Update writes that speed into the Rigidbody2D velocity
 * every frame while keeping its vertical part. Speed is 5 while StopWall reports a stop and 6
 * otherwise. The static jahat and instance fields let camra_ctrl, StopWall and BachgroundMove read
 * direction and speed, and walk calls are ignored while tashvigh is playing.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(BoxCollider2D))]
public class charecter_move : MonoBehaviour
{
    public static string jahat;
    public Animator anim;
    public Rigidbody2D Rb;
    public float speedx;
    public string idel;
    public string walk;
    private float speedd;
    public AudioSource tashvigh;
    public static charecter_move instance;
    public bool facingRight ;

    public void OnTriggerEnter2D(Collider2D other)
    {
        // Touching a "mane" tagged trigger halts the player until the next walk call sets speedd
        // again.
        if (other.CompareTag("mane"))
        {
         
            speedd = 0;
            anim.SetBool("s", false);
            anim.SetBool("p", true);
        }
    }
    // Use this for initialization
    void Start()
    {
        instance = this;
        jahat = "right";
        anim = GetComponent<Animator>();
        Rb = GetComponent<Rigidbody2D>();
        facingRight = true;
    }

    // Update is called once per frame
    void Update()
    {
       Movplayer(speedd);
    }

    void Movplayer(float playerspeed)
    {
        // The Animator bools "s" and "p" are kept opposite: "s" is true for any nonzero speed and
        // "p" only when the speed is exactly zero.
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
        Rb.velocity = new Vector3(speedd, Rb.velocity.y, 0);
    }
    private void FlipFacing()
    {
        facingRight = !(facingRight);

        Vector3 scale = transform.localScale;
        // Negating the x scale mirrors the object and its children, so a scale x of 1 becomes -1.
        scale.x *= -1;
        transform.localScale = scale;

    }
    public void walkleft()
    {
        if (!tashvigh.isPlaying)
        {
            camra_ctrl.x1 = 0;
            jahat = "left";
            anim.Play(walk);
            speedd = 0;
            if (facingRight)
            {
                facingRight = true;
                FlipFacing();
            }


            // Requires StopWall.instance to exist. With stop set, the player walks at 5 units per
            // second, so speedd becomes -5.
            if (StopWall.instance.stop)
            {
              speedx = 5;
            }
            else
            {
                speedx = 6;

            }
            speedd = - speedx;
        }
    }

    public void walkleftup()
    {
        if (!tashvigh.isPlaying)
        {
            anim.Play(idel);
            speedd = 0;
            anim.SetBool("s", false);
            anim.SetBool("p", true);

        }

    }

    public void walkright()
    {
        if (!tashvigh.isPlaying)
        {
            camra_ctrl.x = 0;
            jahat = "right";
            anim.Play(walk);
            speedd = 0;
            if (!facingRight)
            {
                facingRight = false;
                FlipFacing();
            }

            
            if (StopWall.instance.stop)
            {
                speedx = 5;
            }
            else
            {
                speedx = 6;
            }
            speedd = speedx;
        }
    }

    public void walkrightup()
    {
        if (!tashvigh.isPlaying)
        {
            anim.Play(idel);
            speedd = 0;
            anim.SetBool("s", false);
            anim.SetBool("p", true);

        }
    }
}
