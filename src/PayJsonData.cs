/*
 * Parses Data/PayJsonData when the singleton is created; GetBoolean throws if the property is not
 * true or false.
 */
using System.Text.Json;
using UnityEngine;

public class PayJsonData : SingletonBase<PayJsonData>
{
	private JsonElement data = JsonDocument.Parse(Resources.Load<TextAsset>("Data/PayJsonData").text).RootElement;
	
	public bool GetIsShowNewPlayerGiftOnMainUI()
	{
		return data.GetProperty("IsShowNewPlayerGiftOnMainUI").GetBoolean();
	}
}
