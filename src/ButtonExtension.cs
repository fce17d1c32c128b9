using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// 长按: raises onPress on every frame while the button is held down.
/// </summary>
public class ButtonExtension : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public UnityEvent onPress = new UnityEvent();
    private bool isDown;

    public void OnPointerDown(PointerEventData eventData)
    {
        isDown = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isDown = false;
    }

    void Update()
    {
        if (isDown)
        {
            onPress.Invoke();
        }
    }
}
