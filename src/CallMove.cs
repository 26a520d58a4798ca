/*
 * Destroying this object sets the shared moveAuoto.move_ flag back to true.
 */
using UnityEngine;

public class CallMove : MonoBehaviour {
   
    private void OnDestroy()
    {
        moveAuoto.move_ = true;
    }

}
