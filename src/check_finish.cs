/*
 * Shows menu and hides the first point once both points reach the same position, checked every
 * frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class check_finish : MonoBehaviour
{
    public GameObject[] point_;
    public GameObject menu;
    void Update()
    {
        if (point_[0].transform.position == point_[1].transform.position)
        {
            menu.SetActive(true);
            point_[0].SetActive(false);
        }
    }
    
}
