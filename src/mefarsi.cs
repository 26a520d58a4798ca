/*
 * Once, at Start, replaces this object's Text content with its Fa.faConvert result.
 */
using UnityEngine;
using UnityEngine.UI;

public class mefarsi : MonoBehaviour
{
    Text me;

    
    void Start()
    {
        me = GetComponent<Text>();
       
            me.text = System.Collections.Fa.faConvert(me.text);
        

    }


    void Update()
    {


    }
}
