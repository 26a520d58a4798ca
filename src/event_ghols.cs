/*
 * Drives an enemy that picks a random animation every time_[0] seconds. It fires a projectile when
 * the parent's animator reaches ghol_shoot. canshoot_ gates Update so one shot goes out per
 * cooldown, not one per frame.
 */
using System.Collections;
using UnityEngine;

public class event_ghols : MonoBehaviour
{
    public GameObject projecttile;

    public Vector2 offset = new Vector2(0.4f, .1f);

    public Vector2 velocity;
    public float[] time_;
    Animator anim;
    public GameObject parnt_;
    int random_event;
    bool canshoot = true;
    public float cooldown;
    public AudioSource hayola, partab_;

    // Start is called before the first frame update
    void Start()
    {
        // The coroutine yields before touching anim, so assigning anim on the next line is still
        // in time.
        StartCoroutine(defa());
        anim = parnt_.GetComponent<Animator>();
        // The integer Range excludes 5, giving 1 to 4. Values 1 and 4 both shoot, so half of all
        // cycles fire.
        random_event = Random.Range(1, 5);
    }


    // Update is called once per frame
    void Update()
    {
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("ghol_shoot") && canshoot == true)
        {
            hayola.Play();
            partab_.Play();
            StartCoroutine(canshoot_());

            // The whole offset is scaled by localScale.x. With x scale -1 the spawn point becomes
            // (-0.4, -0.1), while the velocity below flips only its x.
            GameObject arrow = Instantiate(projecttile, (Vector2)transform.position + (offset * transform.localScale.x), Quaternion.identity);
            arrow.GetComponent<Rigidbody2D>().velocity = new Vector2(velocity.x * transform.localScale.x, velocity.y);
            Destroy(arrow, 2f);
        }
    }
    IEnumerator defa()
    {
        yield return new WaitForSeconds(time_[0]);

        if (random_event == 1 || random_event == 4)
        {
            anim.Play("ghol_shoot");
        }
        else if (random_event == 2)
        {
            anim.Play("defa");
        }
        else if (random_event == 3)
        {
            anim.Play("idelgool");
        }
        random_event = Random.Range(1, 5);
        // Each cycle schedules the next, so the loop runs until the object is destroyed.
        StartCoroutine(defa());
    }
    IEnumerator canshoot_()
    {
        canshoot = false;
        yield return new WaitForSeconds(cooldown);
        canshoot = true;
    }
}
