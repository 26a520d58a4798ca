// Stand-in for Unity's UI (UnityEngine.UI): the members that the scripts in src/ call.
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>A UI element's alpha, with fades on the frame clock.</summary>
    public class CanvasRenderer
    {
        float from = 1, to = 1;
        double start, duration;
        public void SetAlpha(float alpha) { from = to = alpha; duration = 0; }
        public float GetAlpha()
        {
            double k = duration <= 0 ? 1 : System.Math.Min(1, (Engine.clock - start) / duration);
            return (float)(from + (to - from) * k);
        }
        internal void Fade(float alpha, float seconds)
        {
            from = GetAlpha();
            to = alpha;
            start = Engine.clock;
            duration = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public readonly CanvasRenderer canvasRenderer = new CanvasRenderer();
        /// <summary>
        /// ignoreTimeScale is ignored in this stub and the fade runs on Engine.clock, unlike Unity,
        /// where true makes the fade use unscaled time.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.Fade(alpha, duration);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        float fill = 1;
        public float fillAmount { get => fill; set => fill = System.Math.Clamp(value, 0, 1); }
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class ScrollRect : MonoBehaviour
    {
        public float horizontalNormalizedPosition;
    }
}
