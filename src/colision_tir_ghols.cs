/*
 * A projectile that hits a name_-tagged trigger spawns ef_coli, destroys itself and subtracts
 * howlow from lowjoon. A separ-tagged trigger only removes it.
 */
using UnityEngine;

public class colision_tir_ghols : MonoBehaviour
{
    public string name_;
    public string separ;
    public GameObject ef_coli;
    /// <summary>
    /// Being static, every projectile of this type lowers one shared value. show_joon resets it to
    /// 1.
    /// </summary>
    public static float lowjoon;
    public float howlow;

   public void  OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag(name_))
        {
            Instantiate(ef_coli,transform.position,Quaternion.identity);
            Destroy(gameObject);
            lowjoon -= howlow;
        }
        else if(other.CompareTag(separ))
        {
            Destroy(gameObject);


        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

 
}
