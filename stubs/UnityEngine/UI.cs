// A stand-in for the Unity engine's UI and event system: the image fill and the pointer events of the joystick.
using System;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        private float fill = 1.0f;

        // Kept within 0..1, as in the engine.
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0.0f, 1.0f);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
