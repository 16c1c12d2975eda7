/*
 * Base for boxes. Show and Hide toggle the object, and Back hides it and resets UIController's
 * current type to MainInterface, since it passes the current type itself.
 */
using UnityEngine;

public class UIBoxBase : MonoBehaviour
{
	public virtual void Init()
	{
	}
	
	public virtual void Show()
	{
		gameObject.SetActive(true);
	}
	
	public virtual void Hide()
	{
		gameObject.SetActive(false);
	}
	
	public virtual void Back()
	{
		Hide();
		UIController.Instance.Hide(UIController.Instance.curBoxType);
	}
}
