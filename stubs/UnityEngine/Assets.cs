// Stand-ins for the Unity assets the scripts use: TMPro, MPUIKIT, Michsky.UI.ModernUIPack and
// UnityEngine.Networking are only imported by the scripts (empty namespaces here); the six
// camera effects of UnityStandardAssets.ImageEffects are plain Behaviours; the Joystick asset
// turns pointer drags on it into a direction.
using UnityEngine;
using UnityEngine.EventSystems;

namespace TMPro { internal static class Imported { } }

namespace MPUIKIT { internal static class Imported { } }

namespace Michsky.UI.ModernUIPack { internal static class Imported { } }

namespace UnityEngine.Networking { internal static class Imported { } }

namespace UnityStandardAssets.ImageEffects
{
    public class VignetteAndChromaticAberration : MonoBehaviour { }

    public class ColorCorrectionCurves : MonoBehaviour { }

    public class Bloom : MonoBehaviour { }

    public class ScreenSpaceAmbientObscurance : MonoBehaviour { }

    public class EdgeDetection : MonoBehaviour { }

    public class GlobalFog : MonoBehaviour { }
}

/// <summary>
/// The Joystick asset: a drag to (x, y) on it, in units of the handle's reach, sets the direction
/// (kept within the unit circle); releasing it centres the stick.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    Vector2 input = Vector2.zero;

    public float Horizontal { get { return input.x; } }

    public float Vertical { get { return input.y; } }

    public Vector2 Direction { get { return input; } }

    public void OnPointerDown(PointerEventData eventData) { OnDrag(eventData); }

    public void OnDrag(PointerEventData eventData)
    {
        input = eventData.position.magnitude > 1 ? eventData.position.normalized : eventData.position;
    }

    public void OnPointerUp(PointerEventData eventData) { input = Vector2.zero; }
}
