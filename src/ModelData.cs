/// <summary>
/// Loads Data/ModelData on the first read of Instance; each getter returns one attribute of the row
/// with the given id.
/// </summary>
public class ModelData : IData
{
	private static ModelData instance;
	
	private ModelData()
	{
		InitData("Data/ModelData");
	}
	
	public static ModelData Instance
	{
		get { return instance ?? (instance = new ModelData()); }
	}
	
	public string GetName(int id)
	{
		return GetProperty("Name", id);
	}
	
	public string GetUpgradeType(int id)
	{
		return GetProperty("UpgradeType", id);
	}
	
	/// <summary>
	/// Throws if the attribute is missing or is not an integer.
	/// </summary>
	public int GetUpgradeCount(int id)
	{
		return int.Parse(GetProperty("UpgradeCount", id));
	}
	
	public string GetPlayerIcon(int id)
	{
		return GetProperty("PlayerIcon", id);
	}
}
