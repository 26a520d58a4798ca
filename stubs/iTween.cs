// Stand-in for the iTween animation library: MoveTo with "position", "time" and "easetype", on the
// frame clock, ending exactly on the position.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInOutSine }

    Vector3 from, to;
    float time, elapsed;
    bool running;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        var position = (Vector3)args["position"];
        if (tween.running && tween.to == position) return;
        tween.from = target.transform.position;
        tween.to = position;
        tween.time = System.Convert.ToSingle(args["time"]);
        tween.elapsed = 0;
        tween.running = true;
    }

    void Update()
    {
        if (!running) return;
        elapsed += Time.deltaTime;
        if (elapsed >= time)
        {
            transform.position = to;
            running = false;
            return;
        }
        // This stub ignores "easetype" and always eases in-out by sine, unlike iTween, which
        // applies the ease type it is given.
        float k = (1 - System.MathF.Cos(System.MathF.PI * elapsed / time)) / 2;
        transform.position = from + (to - from) * k;
    }
}
