/*
 * Shows a gift by naming the sprite from the item type, so Jewel gives "JewelGift", and then
 * activating the box.
 */
using UnityEngine;

public class GiftBox : MonoBehaviour
{
	public static GiftBox Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void Show(PlayerData.ItemType type, bool isAuto)
	{
		ShowGift(type + "Gift");
	}
	
	public void ShowChangWanNewPlayerGift()
	{
		ShowGift("NewPlayerGift");
	}
	
	void ShowGift(string gift)
	{
		GetComponent<tk2dSprite>().SetSprite(gift);
		gameObject.SetActive(true);
	}
}
