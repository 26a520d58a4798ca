/*
 * On each enable, activates one entry of soal picked at random. Random.Range with ints excludes
 * count, so count 5 gives a pick of 1 to 4 and soal[pick - 1] is shown. Nothing is deactivated, so
 * repeated enables can leave several entries active.
 */
using UnityEngine;

public class random_soal : MonoBehaviour
{
    public GameObject[] soal = new GameObject[4];
    private int randomsoal;
    public int count;
    private void OnEnable()
    {
        randomsoal = Random.Range(1,count);
        switch (randomsoal)
        {
            case 1:
                soal[0].SetActive(true);
                break;
            case 2:
                soal[1].SetActive(true);
                break;
             case 3:
                soal[2].SetActive(true);
                break;
             case 4:
                soal[3].SetActive(true);
                break;
             case 5:
                soal[4].SetActive(true);
                break;
             case 6:
                soal[5].SetActive(true);
                break;
             case 7:
                soal[6].SetActive(true);
                break;
             case 8:
                soal[7].SetActive(true);
                break;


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
