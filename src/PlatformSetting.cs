/*
 * Holds the scene's channel, pay version and turn-plate switch, reached through Instance after
 * Awake; OnExitGame quits the application.
 */
using UnityEngine;

public class PlatformSetting : MonoBehaviour
{
	public static PlatformSetting Instance;
	
	public enum AnoPlatformType { None, Channel }
	public enum PlatformType { None, Android, IOS }
	
	public AnoPlatformType ChannelType;
	public PlatformType PayVersionType;
	public bool isOpenTurnPlate;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void OnExitGame()
	{
		Application.Quit();
	}
}
