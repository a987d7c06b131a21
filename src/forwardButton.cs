using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// isOverFwd is true between a pointer enter and the next exit. Nothing else in this class changes
/// it.
/// </summary>
public class forwardButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	
	//when the cursor is over the button (counts as more than 50% of it), it registers with MetroCat controller, and behaviour allows you to jump.
	//otherwise, it doesn't register. alternative solution to messy colliders attached to buttons.
	//using OnPointerEnter helper functions
	
	public void OnPointerEnter (PointerEventData eventData)
	{
		isOverFwd = true;
	}
	
	public void OnPointerExit (PointerEventData eventData)
	{
		isOverFwd = false;
	}
	
	public bool isOverFwd;
}
