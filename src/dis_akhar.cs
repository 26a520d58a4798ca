/*
 * On destruction, turns on efectgol, plays tashvigh and destroys mane_1; any exception thrown by
 * these steps is swallowed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class dis_akhar : MonoBehaviour {
    public GameObject efectgol;
    public AudioSource tashvigh;
    public GameObject mane_1;
    private void OnDestroy()
    {
        try
        {
            efectgol.SetActive(true);
            tashvigh.Play();
            Destroy(mane_1);
        }
        catch{ }
    }
   
}
