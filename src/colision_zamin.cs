using UnityEngine;

public class colision_zamin : MonoBehaviour
{
    public GameObject ghool, point1,efect_colision;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The empty catch swallows errors, for example when ghool or point1 has been destroyed, so
        // the effect just stops updating.
        try {
            // Exact position equality means the effect shows only while the two objects sit at the
            // very same point.
            if (ghool.transform.position == point1.transform.position)
            {
                efect_colision.SetActive(true);
            }
            else
            {
                efect_colision.SetActive(false);
            }
        }
        catch { }
}
}
