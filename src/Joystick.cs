using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen stick: the touch's offset from the background's centre in radii, kept within the
/// unit circle; zero when released.
/// </summary>
public class Joystick : MonoBehaviour
{
    public float Horizontal { get { return input.x; } }
    public float Vertical { get { return input.y; } }

    public RectTransform background;

    private Vector2 input = Vector2.zero;

    protected virtual void Start()
    {
    }

    /// <summary>
    /// A press acts as a drag at the touched point.
    /// </summary>
    public virtual void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        // The radius is half the background's size.
        Vector2 radius = background.sizeDelta / 2;
        input = (ScreenPointToAnchoredPosition(eventData.position) - background.anchoredPosition) / radius;
        HandleInput(input.magnitude, input.normalized, radius, null);
    }

    protected virtual void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (magnitude > 1)
        {
            input = normalised;
        }
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        input = Vector2.zero;
    }

    /// <summary>
    /// The screen point relative to the joystick's own position; there is no canvas scaling.
    /// </summary>
    protected Vector2 ScreenPointToAnchoredPosition(Vector2 screenPosition)
    {
        return screenPosition - new Vector2(transform.position.x, transform.position.y);
    }
}
