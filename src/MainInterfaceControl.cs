/*
 * Drives the main menu. Show parks five buttons at off-screen spots and tweens them into place:
 * elastic, and with the cover scaling up, on high quality; plain and faster otherwise. ShowCall
 * may then open the activity notice or a new-player gift. Hide tweens everything back out and then
 * deactivates the object and tells UIController. The two mode buttons record the game mode, hide
 * the menu and open ModelBox. Back either exits or opens the quit box, depending on the channel
 * type.
 */
using UnityEngine;
using Holoville.HOTween;


public class MainInterfaceControl : UIBoxBase
{
	public static MainInterfaceControl Instance;
	
	public Transform QuitGameBox;
	
	/// <summary>
	/// Set true by Init. While it is true, ShowButton starts the UI background music.
	/// </summary>
	public bool playMusicAndSound;//游戏开始音效
	
	public Transform StartGame; 
	public Transform	SettingBt; 
	public Transform	ComplainBt; 
	public Transform	NewActivityBt;
	public Transform	ActivityCenterBt;
	
	public Transform InterfaceCover; 
	
	public override void Init()
	{
		Instance = this;
		this.playMusicAndSound =  true;//游戏开始解锁第一场BGM，游戏结束时候关闭
		SetBtnOnlineControl();
	}
	
	public override void Show()
	{
		gameObject.SetActive(true);
		
		// These are the same off-screen spots Hide tweens to, so each button slides inward, e.g.
		// StartGame from y -600 to -300 and SettingBt from x 380 to 195.
		StartGame.localPosition = new Vector3(0,-600,0);
		SettingBt.localPosition = new Vector3(380,350,0);	
		ComplainBt.localPosition = new Vector3(-380,350,0);
		NewActivityBt.localPosition = new Vector3(-365,-320,0);
		ActivityCenterBt.localPosition = new Vector3(365,-312,0);
	
			
		if(QualitySetting.IsHighQuality){
			float _playTime = 0.5f;
	    	// The cover starts at zero scale and grows to one. Its tween is the one that calls
	    	// ShowCall, so ShowCall waits for the cover rather than the buttons.
	    	InterfaceCover.localScale = Vector3.zero;
			HOTween.To(StartGame,_playTime,new TweenParms().Prop("localPosition",new Vector3(0,-300,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(ComplainBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-190,350,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(SettingBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(195,350,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(NewActivityBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-165,-320,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(ActivityCenterBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(172,-312,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(InterfaceCover,_playTime,new TweenParms().Prop("localScale",Vector3.one).Ease(EaseType.EaseOutElastic,0.5f).OnComplete(ShowCall));
			
		}
		else{
			float _playTime = 0.3f;
	    	// Low quality has no cover tween, so the cover is set to full size here and ShowCall
	    	// hangs off the last button tween instead.
	    	InterfaceCover.localScale = Vector3.one;
			HOTween.To(StartGame,_playTime,new TweenParms().Prop("localPosition",new Vector3(0,-300,0)));
			HOTween.To(SettingBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(195,350,0)));	
			HOTween.To(ComplainBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-190,350,0)));
			HOTween.To(NewActivityBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-165,-320,0)));
			HOTween.To(ActivityCenterBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(172,-312,0)).OnComplete(ShowCall));
		}
		
		SetBtnOnlineControl();
	}
	
	/// <summary>
	/// Runs when the entry tweens end. A signed-in player with a pending notice gets the
	/// ActivityNoticeBox. Otherwise the gift shows only if PayJsonData allows it and the static
	/// LoadingPage flag is still false.
	/// </summary>
	void ShowCall(){
		//有新活动，且登陆了
		if(ActivityNoticeBox.Instance.isNeedToShow&&SigninBox.Instance.isSignin)
		{
			UIController.Instance.Show(UIBoxType.ActivityNoticeBox);
		}//显示畅玩2级增加的基础款扭蛋币
		else if(!ActivityNoticeBox.Instance.isNeedToShow&&SigninBox.Instance.isSignin&&(!LoadingPage.ShowChangWanGiftState)&&SingletonBase<PayJsonData>.Instance.GetIsShowNewPlayerGiftOnMainUI()){
			// The flag is set before showing, so later calls skip this branch while it stays true.
			LoadingPage.ShowChangWanGiftState = true;
			GiftBox.Instance.ShowChangWanNewPlayerGift();
		}
	}
	
	public override  void Hide()
	{
		if(QualitySetting.IsHighQuality)
		{
			float _playTime = 0.5f;
			HOTween.To(StartGame,_playTime,new TweenParms().Prop("localPosition",new Vector3(0,-600,0)));
			HOTween.To(SettingBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(380,350,0)));	
			HOTween.To(ComplainBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-380,350,0)));
			HOTween.To(NewActivityBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-365,-320,0)));
			HOTween.To(ActivityCenterBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(365,-312,0)));
			// HideCall fires after 0.2 s, while the 0.5 s button tweens are still running. The
			// mode handlers wait the same 0.2 s before opening ModelBox.
			HOTween.To(InterfaceCover,0.2f,new TweenParms().Prop("localScale",Vector3.zero).OnComplete(HideCall));
		}
		else
		{
			// Low quality skips the exit animation and hides at once.
			gameObject.SetActive(false);
			UIController.Instance.Hide(UIBoxType.MainInterface);
		}
	}
	
	void HideCall(){
		gameObject.SetActive(false);
		UIController.Instance.Hide(UIBoxType.MainInterface);
	}
	
	public override  void Back()
	{
		// Back is ignored while any tween on the quit box is running.
		if(HOTween.IsTweening(QuitGameBox))
			return;
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		// With no channel type, it saves player data and exits without asking. Any other channel
		// opens the quit confirmation box.
		if(PlatformSetting.Instance.ChannelType == PlatformSetting.AnoPlatformType.None){
			SingletonBase<PlayerData>.Instance.SaveData();
			PlatformSetting.Instance.OnExitGame();
		}else
		{
			UIController.Instance.Show(UIBoxType.QuitGameBox);
		}
	}
	#region button clicked
	/// <summary>
	/// Slides the buttons back in without resetting their start positions.
	/// </summary>
	public void ShowButton(bool playStartGameSound = true)
	{
		// Uses the same targets and easing as Show. ShowCall hangs off ActivityCenterBt's tween in
		// both branches, because no cover is animated here.
		if(QualitySetting.IsHighQuality)
		{
			float _playTime = 0.5f;		
			HOTween.To(StartGame,_playTime,new TweenParms().Prop("localPosition",new Vector3(0,-300,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(SettingBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(195,350,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(ComplainBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-190,350,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(NewActivityBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-165,-320,0)).Ease(EaseType.EaseOutElastic));
			HOTween.To(ActivityCenterBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(172,-312,0)).Ease(EaseType.EaseOutElastic).OnComplete(ShowCall));
			
		}
		else
		{
			float _playTime = 0.3f;
			HOTween.To(StartGame,_playTime,new TweenParms().Prop("localPosition",new Vector3(0,-300,0)));
			HOTween.To(SettingBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(195,350,0)));	
			HOTween.To(ComplainBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-190,350,0)));
			HOTween.To(NewActivityBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(-165,-320,0)));
			HOTween.To(ActivityCenterBt,_playTime,new TweenParms().Prop("localPosition",new Vector3(172,-312,0)).OnComplete(ShowCall));
		}
		
		// Passing false plays no start sound and starts the music through a zero-delay Invoke.
		if(playMusicAndSound){
			if(playStartGameSound){//启动界面播放
				AudioManger.Instance.PlaySound(AudioManger.SoundName.StartGame);
				Invoke("DelayPlayBGMusic", 3.5f);//配音时间3.5秒
			}
			else{
				Invoke("DelayPlayBGMusic", 0);
			}
	  	}
	}
	
	void DelayPlayBGMusic(){
		AudioManger.Instance.PlayMusic(AudioManger.MusicName.UIBackground);
	}
	
	//设置按钮的隐藏和显示取决于在线参数
	public void SetBtnOnlineControl()
	{
		// PayVersionType None hides both activity buttons regardless of isOpenTurnPlate; otherwise
		// both follow that flag. Init and Show both call this, so the buttons follow the settings
		// each time the menu opens.
		if(PlatformSetting.Instance.PayVersionType == PlatformSetting.PlatformType.None)
		{
			ActivityCenterBt.gameObject.SetActive(false);
			NewActivityBt.gameObject.SetActive(false);
		}
		else
		{
			ActivityCenterBt.gameObject.SetActive(PlatformSetting.Instance.isOpenTurnPlate);
			NewActivityBt.gameObject.SetActive(PlatformSetting.Instance.isOpenTurnPlate);
		}
	}
					
	void BackBtOnClick ()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		UIController.Instance.Show(UIBoxType.QuitGameBox);
	}

	void SettingBtOnClick ()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		UIController.Instance.Show(UIBoxType.SettingBox);
	}
	
	void ComplainBtOnClick ()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		UIController.Instance.Show(UIBoxType.ComplainBox);
	}
	
	void StartXunbaoModeOnClick()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
	
		// On high quality, curBoxType is set to ModelBox at once and the box itself opens 0.2 s
		// later. Low quality opens it straight away.
		if(QualitySetting.IsHighQuality)
		{
			UIController.Instance.curBoxType = UIBoxType.ModelBox;
			Invoke("DelayShowModelBox", 0.2f);
		}
		else
		{
			DelayShowModelBox();
		}
		
		SingletonBase<PlayerData>.Instance.SetGameMode("XunBao");
		
		Hide();
	}
	
	void StartWujingModeOnClick()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		//夺宝模式未解锁
		if(!SingletonBase<PlayerData>.Instance.GetIsUnlockWuJinState()){
			UIController.Instance.Show(UIBoxType.LockWuJinBox);	
			return;
		}
		
		if(QualitySetting.IsHighQuality)
		{
			UIController.Instance.curBoxType = UIBoxType.ModelBox;
			Invoke("DelayShowModelBox", 0.2f);
		}
		else
		{
			DelayShowModelBox();
		}
		SingletonBase<PlayerData>.Instance.SetGameMode("WuJin");
		
		Hide();
	}
	
	void DelayShowModelBox()
	{
		UIController.Instance.Show(UIBoxType.ModelBox);
	}
	
	void NewActivityBtOnClick()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		
		UIController.Instance.Show(UIBoxType.ActivityNoticeBox);
	}
	
	void TurnplateBtOnClick()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		
		UIController.Instance.Show(UIBoxType.NewTurnplateBox);
	}
	
	#endregion
}
