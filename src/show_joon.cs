/*
 * Feeds the two shared health values into UI bars each frame and settles the fight. The player
 * loses when its bar is empty, or when soot_b.tircount reaches 10 while the enemy bar is above 0.
 * Losing shows trypanel after two seconds. An empty enemy bar swaps ghols[0] for ghols[1].
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class show_joon : MonoBehaviour
{
    public Image joon, joon_b;
    public GameObject[] ghols = new GameObject[2];
    public GameObject trypanel;
    public GameObject bobi;
    
    public AudioSource trysound, diebobi, dieghols;
    int c, d;
    // Start is called before the first frame update
    void Start()
    {
        c = 0;
        d = 0;
        // 1 is a full Image fill. Hits lower these values from there.
        colision_tir_ghols.lowjoon = 1;
        colision_tir_bobi.lowjoon = 1;
    }

    // Update is called once per frame
    void Update()
    {
        joon.fillAmount = colision_tir_ghols.lowjoon;
        joon_b.fillAmount = colision_tir_bobi.lowjoon;
        // && binds tighter than ||, so this reads: bar empty, or (10 or more shots and enemy
        // alive).
        if (joon_b.fillAmount <= 0 || soot_b.tircount >= 10 && joon.fillAmount > 0)
        {

            // d is shared by both branches, so only the first death in either branch plays a
            // sound. delyrty is still started on every frame this holds.
            if (d == 0)
            {
                diebobi.Play();
            }
            d++;
            bobi.SetActive(false);
            StartCoroutine(delyrty());
        }
        else if (joon.fillAmount <= 0 && ghols[0].activeInHierarchy)
        {
            if (d == 0)
            {
                dieghols.Play();
            }
            d++;
            ghols[0].SetActive(false);
            ghols[1].SetActive(true);
            ghols[2].SetActive(false);
        }
    }
    IEnumerator delyrty()
    {
        yield return new WaitForSeconds(2f);
        // c lets trysound play only once, however many delyrty runs arrive.
        if (c == 0)
        {
            trysound.Play();
        }
        c++;
            trypanel.SetActive(true);
    }
}
