/*
 * Instance creates a GameObject named after T with a T component on the first read, then reuses
 * it.
 */
using UnityEngine;

public class MonoSingletonBase<T> : MonoBehaviour where T : MonoBehaviour, new()
{
	private static T instance;
	
	public static T Instance
	{
		get { return instance ?? (instance = new GameObject(typeof(T).Name).AddComponent<T>()); }
	}
}
