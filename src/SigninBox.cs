/*
 * Holds a sign-in flag and publishes the latest instance through Instance on Awake.
 */
using UnityEngine;

public class SigninBox : MonoBehaviour
{
	public static SigninBox Instance;
	
	public bool isSignin;
	
	void Awake()
	{
		Instance = this;
	}
}
