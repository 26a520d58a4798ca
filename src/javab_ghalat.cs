using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class javab_ghalat : MonoBehaviour
{
    // A wrong choice costs the level's penalty (how_manfee) off the health that joon_b shows.
    void OnMouseDown()
    {
        ObscuredPrefs.SetFloat("joon_b", ObscuredPrefs.GetFloat("joon_b") - ObscuredPrefs.GetFloat("manfee"));
    }
}
