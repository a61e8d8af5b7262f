// Stand-in for Unity's UI (UnityEngine.UI) and event system interfaces (UnityEngine.EventSystems).
// The host calls the handlers.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Image : Graphic { }

    public class Text : Graphic
    {
        public string text { get; set; }
    }

    /// <summary>
    /// An empty class here, while Unity's Button derives from Selectable and has an onClick event.
    /// </summary>
    public class Button : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
        public Camera pressEventCamera { get; set; }
    }
}
