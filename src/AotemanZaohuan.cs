/*
 * Runs a purchase dialog for one model. Show fills in the model's name, icon and cost through
 * InitData, then slides the panel down from above into place over a dimmed background. The confirm
 * handler checks the player's coin or jewel balance, deducts the cost, hides the panel and asks
 * PlayerData to update that model's state. If the balance is too low, it opens the GiftBox and
 * leaves the panel open. Hide slides the panel downward, and HideCall deactivates it when that
 * tween ends.
 */
using UnityEngine;
using Holoville.HOTween ;

public class AotemanZaohuan : MonoBehaviour 
{
	[HideInInspector] public static AotemanZaohuan Instance;
	
	public tk2dSprite IconSprite;
	public EasyFontTextMesh NameText;
	//花费类型
	public tk2dSprite UpdateType;
	//花费数量
	public tk2dTextMesh UpdateCount;
	//付费类型文本Android：娃娃   苹果:扭蛋币  
	public EasyFontTextMesh PayBtText;
	
	private int aotemanId;
	private string upgradeType;
	private int upgradeCount;
	
	/// <summary>
	/// Tween duration, reset to 0.4 by Hide. Show passes the current value to the background fade
	/// before picking 0.5 or 0.3, so the fade uses the earlier value (0.4 from the field start or
	/// from Hide).
	/// </summary>
	float playTime = 0.4f;
	/// <summary>
	/// The panel enters from y +1000, and Hide sends it out toward the negated position, y -1000.
	/// </summary>
	Vector3 hidePos = new Vector3(0, 1000, 0);
	
	public void Init()
	{
		Instance = this;
		gameObject.SetActive(false);
		PayBtText.text = PayData.Instance.GetPayBtName(PayItemType.AoteZaoHuan);
	}
	
	public void Show(int modelId)
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.CashMachine);
		UIController.Instance.curBoxType = UIBoxType.AotemanZaohuan;
		MonoSingletonBase<EventLayerController>.Instance.SetEventLayer(EventLayer.Dialog);
		transform.localPosition = hidePos;
		
		InitData(modelId);
		gameObject.SetActive(true);
		
		BlackBGControl.Instance.ShowBlackBG(30, playTime, 0.5f, EventLayer.Dialog);

		if(QualitySetting.IsHighQuality)
		{
			playTime = 0.5f;
			HOTween.To(transform, playTime, new TweenParms().Prop("localPosition", Vector3.zero).Ease(EaseType.EaseOutElastic,0.01f));
		}
		else
		{
			playTime = 0.3f;
			HOTween.To(transform, playTime, new TweenParms().Prop("localPosition", Vector3.zero));
		}
	}
	
	public void Hide()
	{
		UIController.Instance.curBoxType = UIBoxType.ModelBox;
		
		playTime = 0.4f;
		HOTween.To(transform, playTime, new TweenParms().Prop("localPosition", -hidePos).Ease(EaseType.EaseInOutBack).OnComplete(HideCall));
		BlackBGControl.Instance.HideBlackBG(playTime, null);
		MonoSingletonBase<EventLayerController>.Instance.SetEventLayer(EventLayer.UI);
	}
	
	void HideCall()
	{
		gameObject.SetActive(false);
	}

	void InitData(int modelId)
	{
		//卡片类型信息
		aotemanId = modelId;
		//名称
		NameText.text = ModelData.Instance.GetName(modelId+1);//按钮表示天使的Id=m_CurModelID+1
		upgradeType = ModelData.Instance.GetUpgradeType(modelId+1);
		upgradeCount = ModelData.Instance.GetUpgradeCount(modelId+1);
		//图片	
		IconSprite.SetSprite(ModelData.Instance.GetPlayerIcon(modelId+1));
		//养成类型
		if(upgradeType.CompareTo("Coin") == 0)
		{
			UpdateType.SetSprite("golden");
		}
		else if(upgradeType.CompareTo("Jewel") == 0)
		{
			UpdateType.SetSprite("jewel");
		}
		//养成费
		UpdateCount.text = upgradeCount.ToString();
	}
	
	void CloseBtOnClick()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);

		Hide();
	}
	
	void ZhaohuanOnClick()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		
		// Only "Coin" and "Jewel" are charged. Any other type skips payment but still hides the
		// panel and updates the model state.
		if(upgradeType.CompareTo("Coin") == 0)
		{
			// Example: a cost of 500 with 300 coins opens the coin GiftBox and returns without
			// charging or closing the panel.
			if(upgradeCount > SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Coin))
			{
				GiftBox.Instance.Show(PlayerData.ItemType.Coin,false);
				return;
			}
			SingletonBase<PlayerData>.Instance.ReduceItemNum(PlayerData.ItemType.Coin, upgradeCount);			
		}
		else if(upgradeType.CompareTo("Jewel") == 0)
		{
			if(upgradeCount > SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel))
			{
				GiftBox.Instance.Show(PlayerData.ItemType.Jewel,false);
				return;
			}
			SingletonBase<PlayerData>.Instance.ReduceItemNum(PlayerData.ItemType.Jewel, upgradeCount);
		}	
		Hide();		
		SingletonBase<PlayerData>.Instance.UpdateModelState(aotemanId + 1);
	}
}
