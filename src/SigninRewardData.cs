using System.Xml.Serialization;
using UnityEngine;
public class SigninRewardData : IData
{
	private static SigninRewardData instance;
	
	private SigninRewardData()
	{
		InitData("Data/SigninRewardData");
	}
	
	public static SigninRewardData Instance
	{
		get
		{
			// Created lazily on first access, which loads the data file once; not guarded against
			// concurrent first calls.
			if (instance == null)
			{
				instance = new SigninRewardData();
			}
			
			return instance;
		}
	}
	
	public int[] GetSigninRewardType(int id)
	{
		string type = GetProperty("RewardType", id);
		// Splits the stored RewardType value on '|' into one int per reward; entries line up by
		// index with RewardCount and IconName for the same id.
		return ConvertTool.StringToAnyTypeArray<int>(type, '|');
	}
	
	public int[] GetSigninRewardCount(int id)
	{
		string type = GetProperty("RewardCount", id);
		return ConvertTool.StringToAnyTypeArray<int>(type, '|');
	}
	
	public string[] GetIconName(int id)
	{
		string type = GetProperty("IconName", id);
		return ConvertTool.StringToAnyTypeArray<string>(type, '|');
	}
	
	public string GetNote(int id)
	{
		return GetProperty("Note", id);
	}
}
