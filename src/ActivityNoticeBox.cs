public class ActivityNoticeBox : UIBoxBase
{
	public static ActivityNoticeBox Instance;
	
	public bool isNeedToShow;
	
	/// <summary>
	/// Instance is the last box to wake, so each scene load replaces it.
	/// </summary>
	void Awake()
	{
		Instance = this;
	}
}
