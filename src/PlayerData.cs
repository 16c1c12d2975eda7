/*
 * Keeps item counts, unlocked models, game mode and the endless-mode unlock flag in PlayerPrefs
 * under keys such as "Coin", "Model3" and "GameMode"; SaveData writes them out.
 */
using UnityEngine;

public class PlayerData : SingletonBase<PlayerData>
{
	public enum ItemType { Coin, Jewel }
	
	public int GetItemNum(ItemType type)
	{
		return PlayerPrefs.GetInt(type.ToString());
	}
	
	public void ReduceItemNum(ItemType type, int count)
	{
		PlayerPrefs.SetInt(type.ToString(), GetItemNum(type) - count);
	}
	
	public void UpdateModelState(int modelId)
	{
		PlayerPrefs.SetInt("Model" + modelId, 1);
	}
	
	public void SetGameMode(string mode)
	{
		PlayerPrefs.SetString("GameMode", mode);
	}
	
	public bool GetIsUnlockWuJinState()
	{
		return PlayerPrefs.GetInt("UnlockWuJin") == 1;
	}
	
	public void SaveData()
	{
		PlayerPrefs.Save();
	}
}
