// Stands in for the Unity engine: the UI components and pointer events.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class ScrollRect : Behaviour
	{
		float position;
		// Kept within 0 to 1.
		public float horizontalNormalizedPosition { get => position; set => position = System.Math.Clamp(value, 0f, 1f); }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
