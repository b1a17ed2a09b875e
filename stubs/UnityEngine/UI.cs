// Stand-in for UnityEngine.UI (Graphic, Text, Image) and UnityEngine.EventSystems (EventSystem): they
// keep the text, sprite and anchored position that the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public RectTransform rectTransform => (RectTransform)transform;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current => (EventSystem)System.Linq.Enumerable.FirstOrDefault(Object.FindObjectsOfType(typeof(EventSystem)));
		/// <summary>True only while the pointer is on a UI button.</summary>
		public bool IsPointerOverGameObject() => Input.overUI;
	}
}
