/// <summary>
/// Reads pay button names from the Data/PayData rows with the enum value as row id, so AoteZaoHuan
/// reads id 0.
/// </summary>
public enum PayItemType { AoteZaoHuan }

public class PayData : IData
{
	private static PayData instance;
	
	private PayData()
	{
		InitData("Data/PayData");
	}
	
	public static PayData Instance
	{
		get { return instance ?? (instance = new PayData()); }
	}
	
	public string GetPayBtName(PayItemType type)
	{
		return GetProperty("BtName", (int)type);
	}
}
