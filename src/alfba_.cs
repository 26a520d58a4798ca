/*
 * Turns hovered tiles into a spelled answer: each tile adds its kalame once to lists and counters
 * shared by every tile. When that shared count reaches tedad_, the question is solved: the tile
 * shows mony_, plays sounds and an effect, and destroys soal_.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// All static fields are shared by every tile. Whichever tile's Update first sees count_ equal to
/// tedad_ resets them to empty.
/// </summary>
public class alfba_ : MonoBehaviour
{
    public GameObject soal_, efecttrue,add_show;
    BoxCollider2D this_;
    public BoxCollider2D next_;
    public AudioSource ok, sedash; 
    public string kalame;
    public static List<string> UsedObjects = new List<string>();
    public static  string harf_;
    public string name_;
    public GameObject mony_;
    public static int count_;
    public int tedad_;
    // Start is called before the first frame update
    void Start()
    {
        this_ = GetComponent<BoxCollider2D>();
    }
    private void OnMouseDown()
    {
       
    }
    private void OnMouseOver()
    {
        add_show.SetActive(true);
        // Switching colliders passes input to next_ and stops this tile from firing again. Tiles
        // therefore respond in a fixed chain.
        next_.enabled = true;
        this_.enabled = false;
        // A letter already used is never counted twice. For example, with tedad_ 3 and tiles "a",
        // "b", "a", count_ only reaches 2.
        if (UsedObjects.Contains(kalame))
            return;
        UsedObjects.Add(kalame);
        harf_ = harf_ + kalame;
        count_ = count_ + 1;



    }

    private void OnMouseUp()
    {
       
    }
    // Update is called once per frame
    void Update()
    {
        if (count_ == tedad_)
        {
            mony_.SetActive(true);
            UsedObjects.Clear();
            count_ = 0;
            harf_ = "";
            ok.Play();
            sedash.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
      
            Destroy(soal_);
        }

       
    }
} 
