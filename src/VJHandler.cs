using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen joystick. While it is pressed or dragged, InputDirection is the pointer's offset from
/// the joystick's position divided by radius, held to length 1; released, it is zero.
/// </summary>
public class VJHandler : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float radius = 100.0f;

    public Vector3 InputDirection { get; private set; }

    public void OnPointerDown(PointerEventData ped)
    {
        OnDrag(ped);
    }

    public void OnDrag(PointerEventData ped)
    {
        Vector2 offset = (ped.position - (Vector2)transform.position) / radius;
        // Held to length 1 but not normalised: the sharks read the magnitude as how fast to swim.
        if (offset.magnitude > 1)
        {
            offset = offset / offset.magnitude;
        }
        InputDirection = offset;
    }

    public void OnPointerUp(PointerEventData ped)
    {
        InputDirection = Vector3.zero;
    }
}
