/*
 * On enable, and again whenever its x matches the camera's x plus 12 (the spot anim_back_ and
 * move_kalagh jump objects to), shows one randomly chosen bird. The integer Random.Range excludes
 * count, so with count 5 the pick is 1 to 4 and birds[pick - 1] is activated.
 */
using UnityEngine;

public class rando_birds : MonoBehaviour
{
    public GameObject[] birds = new GameObject[4];
    public string name_;
    public Camera camer1;
    private int randomsoal;
    public int count;
    private void OnEnable()
    {
        randomsoal = Random.Range(1, count);
        switch (randomsoal)
        {
            case 1:
                birds[0].SetActive(true);
                break;
            case 2:
                birds[1].SetActive(true);
                break;
            case 3:
                birds[2].SetActive(true);
                break;
            case 4:
                birds[3].SetActive(true);
                break;
            case 5:
                birds[4].SetActive(true);
                break;
            case 6:
                birds[5].SetActive(true);
                break;
            case 7:
                birds[6].SetActive(true);
                break;
            case 8:
                birds[7].SetActive(true);
                break;


        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The test is exact float equality, so it passes only on frames where the x value equals
        // the camera x plus 12 exactly; between those frames the chosen bird stays shown.
        if (transform.position.x == camer1.transform.position.x + 12)
        {
            // Only the first four birds are hidden before the new pick.
            birds[0].SetActive(false);
            birds[1].SetActive(false);
            birds[2].SetActive(false);
            birds[3].SetActive(false);
            randomsoal = Random.Range(1, count);
            switch (randomsoal)
            {
                case 1:
                    birds[0].SetActive(true);
                    break;
                case 2:
                    birds[1].SetActive(true);
                    break;
                case 3:
                    birds[2].SetActive(true);
                    break;
                case 4:
                    birds[3].SetActive(true);
                    break;
                case 5:
                    birds[4].SetActive(true);
                    break;
                case 6:
                    birds[5].SetActive(true);
                    break;
                case 7:
                    birds[6].SetActive(true);
                    break;
                case 8:
                    birds[7].SetActive(true);
                    break;


            }
        }
    }
}
