// Stand-in for the Unity engine, not the engine: the UI types and pointer events the game's
// scripts use. The event system step that calls the handlers is in Engine.cs.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Image : Graphic
	{
	}

	public class Text : Graphic
	{
		public string text = "";
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerEnterHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}

	public interface IPointerExitHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}
}

namespace UnityEngine.Events
{
	/// <summary>Only here so that the namespace the scripts import exists.</summary>
	public delegate void UnityAction();
}
