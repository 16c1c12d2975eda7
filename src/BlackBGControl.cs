/*
 * Fades a dark sprite. Showing sets its depth as the z position, activates it and tweens its alpha
 * up. Hiding tweens the alpha to zero, then deactivates it and runs the caller's callback.
 */
using UnityEngine;
using Holoville.HOTween;

public class BlackBGControl : MonoBehaviour
{
	public static BlackBGControl Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void ShowBlackBG(int depth, float playTime, float alpha, EventLayer layer)
	{
		transform.localPosition = new Vector3(0, 0, depth);
		gameObject.SetActive(true);
		FadeTo(alpha, playTime, null);
	}
	
	public void HideBlackBG(float playTime, TweenDelegate.TweenCallback callback)
	{
		FadeTo(0, playTime, () =>
		{
			gameObject.SetActive(false);
			callback?.Invoke();
		});
	}
	
	void FadeTo(float alpha, float playTime, TweenDelegate.TweenCallback callback)
	{
		// Needs a tk2dSprite on the same object, and only alpha changes, so r, g and b are kept.
		tk2dSprite sprite = GetComponent<tk2dSprite>();
		Color color = sprite.color;
		color.a = alpha;
		HOTween.To(sprite, playTime, new TweenParms().Prop("color", color).OnComplete(callback));
	}
}
