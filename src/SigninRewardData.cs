/*
 * A lazily built singleton loads the sign-in reward table on first access and reads each id's
 * fields, splitting pipe-separated ones into arrays.
 */
using System.Xml.Serialization;
using UnityEngine;
public class SigninRewardData : IData
{
	private static SigninRewardData instance;
	
	/// <summary>
	/// Private so that Instance is the only way to get an object, which means the table is loaded
	/// once.
	/// </summary>
	private SigninRewardData()
	{
		InitData("Data/SigninRewardData");
	}
	
	public static SigninRewardData Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new SigninRewardData();
			}
			
			return instance;
		}
	}
	
	public int[] GetSigninRewardType(int id)
	{
		// A stored field such as "1|2" comes back as the int array {1, 2}.
		return ConvertTool.StringToAnyTypeArray<int>(GetProperty("RewardType", id), '|');
	}
	
	public int[] GetSigninRewardCount(int id)
	{
		return ConvertTool.StringToAnyTypeArray<int>(GetProperty("RewardCount", id), '|');
	}
	
	public string[] GetIconName(int id)
	{
		return ConvertTool.StringToAnyTypeArray<string>(GetProperty("IconName", id), '|');
	}
	
	public string GetNote(int id)
	{
		return GetProperty("Note", id);
	}
}
