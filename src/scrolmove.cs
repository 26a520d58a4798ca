using UnityEngine;

public class scrolmove : MonoBehaviour {
    [SerializeField] scrolrectscript scrolrectscript;
    [SerializeField] bool isdownbuton;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Hooked to a button; isdownbuton picks which direction scrolrectscript holds.
    /// </summary>
    public void presed()
    {
        if (isdownbuton)
        {
            scrolrectscript.butondownispresed();
        }
        else
        {

            scrolrectscript.butonupispresed();
        }
    }
}
