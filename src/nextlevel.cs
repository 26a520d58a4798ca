/*
 * When a collider tagged "Player" enters, deactivates every obj_f entry and then activates every
 * obj_t entry. Because activation comes second, an object in both arrays ends up active.
 */
using UnityEngine;

public class nextlevel : MonoBehaviour
{
    public GameObject[] obj_f = new GameObject[2];
    public GameObject[] obj_t = new GameObject[2];
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            for (int i = 0; i < obj_f.Length; i++)
            {
                obj_f[i].SetActive(false);
            }
            for (int i = 0; i < obj_t.Length; i++)
            {
                obj_t[i].SetActive(true);
            }
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
