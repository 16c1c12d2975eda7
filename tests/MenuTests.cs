/*
 * Exercises the menu scene through the stub engine. Each test builds a fresh scene, advances it at
 * 30 frames per second with Run, Press and Tap, and asserts on object state, box types,
 * PlayerPrefs and console output. Parallel runs are off because the scene, console, PlayerPrefs
 * and every Instance are static and shared.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	StringWriter output = new StringWriter();
	UIController ui;
	MainInterfaceControl menu;

	/// <summary>
	/// The quality switch and GameMode are reset because they are static and outlive earlier tests,
	/// while other PlayerPrefs keys carry over unless a test sets them.
	/// </summary>
	public MenuTests()
	{
		Console.SetOut(output);
		QualitySetting.IsHighQuality = true;
		PlayerPrefs.SetString("GameMode", "");
		ui = Scene.Load();
		menu = (MainInterfaceControl)ui.boxes[0];
	}

	GameObject Box(UIBoxType type) => ui.boxes[(int)type].gameObject;

	[Fact]
	public void StartShowsTheMenuThenPlaysTheMusic()
	{
		// 3.4 s is 102 frames, after which the start sound has played but not the music; six more
		// frames, to 3.6 s, bring the music in.
		PlayerLoop.Run(3.4f);
		Assert.Equal(new Vector3(0, -300, 0), menu.StartGame.localPosition);
		Assert.Equal(new Vector3(172, -312, 0), menu.ActivityCenterBt.localPosition);
		Assert.Equal(Vector3.one, menu.InterfaceCover.localScale);
		Assert.Contains("sound: StartGame", output.ToString());
		Assert.DoesNotContain("music:", output.ToString());
		PlayerLoop.Run(0.2f);
		Assert.Contains("music: UIBackground", output.ToString());
	}

	[Fact]
	public void ShowButtonKeepsTheTopButtonsWhereShowPutsThem()
	{
		// 120 frames let the opening finish, and clearing the output leaves only what
		// ShowButton(false) prints over the next 18 frames.
		PlayerLoop.Run(4);
		output.GetStringBuilder().Clear();
		menu.ShowButton(false);
		PlayerLoop.Run(0.6f);
		Assert.Equal(new Vector3(195, 350, 0), menu.SettingBt.localPosition);
		Assert.Equal(new Vector3(-190, 350, 0), menu.ComplainBt.localPosition);
		Assert.Equal("music: UIBackground" + Environment.NewLine, output.ToString());
	}

	[Theory]
	[InlineData(PlatformSetting.PlatformType.None, true, false)]
	[InlineData(PlatformSetting.PlatformType.Android, true, true)]
	[InlineData(PlatformSetting.PlatformType.Android, false, false)]
	public void ActivityButtonsFollowThePayVersionAndTheSwitch(PlatformSetting.PlatformType payVersion, bool turnPlate, bool shown)
	{
		// These are set before any frame, so they are in place when the first frame's
		// UIController.Start calls ShowButton; 0.1 s is three frames.
		PlatformSetting.Instance.PayVersionType = payVersion;
		PlatformSetting.Instance.isOpenTurnPlate = turnPlate;
		PlayerLoop.Run(0.1f);
		Assert.Equal(shown, menu.ActivityCenterBt.gameObject.activeSelf);
		Assert.Equal(shown, menu.NewActivityBt.gameObject.activeSelf);
	}

	[Fact]
	public void EntryShowsTheNoticeElseTheNewPlayerGiftOnce()
	{
		// Scene.Load has already set isSignin to true.
		GameObject gift = GiftBox.Instance.gameObject;
		LoadingPage.ShowChangWanGiftState = false;
		ActivityNoticeBox.Instance.isNeedToShow = true;
		PlayerLoop.Run(1);
		Assert.Equal(UIBoxType.ActivityNoticeBox, ui.curBoxType);
		Assert.False(gift.activeSelf);
		ActivityNoticeBox.Instance.isNeedToShow = false;
		menu.ShowButton(false);
		PlayerLoop.Run(1);
		Assert.Equal("NewPlayerGift", gift.GetComponent<tk2dSprite>().spriteName);
		// Hiding the gift and calling ShowButton again checks that the gift is offered once, even
		// after the loading-page flag is cleared and sign-in is turned off.
		gift.SetActive(false);
		menu.ShowButton(false);
		PlayerLoop.Run(1);
		Assert.False(gift.activeSelf);
		LoadingPage.ShowChangWanGiftState = false;
		SigninBox.Instance.isSignin = false;
		menu.ShowButton(false);
		PlayerLoop.Run(1);
		Assert.False(gift.activeSelf);
	}

	[Fact]
	public void HideSlidesTheButtonsOffInHighQualityAndDeactivatesAtOnceInLow()
	{
		// After 3 frames the menu is still active; by 21 frames it is off and StartGame sits at y
		// -600.
		PlayerLoop.Run(1);
		menu.Hide();
		PlayerLoop.Run(0.1f);
		Assert.True(menu.gameObject.activeSelf);
		PlayerLoop.Run(0.5f);
		Assert.False(menu.gameObject.activeSelf);
		Assert.Equal(new Vector3(0, -600, 0), menu.StartGame.localPosition);
		// With low quality, Hide deactivates within the same call, with no frame run.
		QualitySetting.IsHighQuality = false;
		menu.Show();
		menu.Hide();
		Assert.False(menu.gameObject.activeSelf);
	}

	[Fact]
	public void BackKeyQuitsWithoutAChannelAndAsksWithOne()
	{
		// Deleting the file first means any Coin=7 in it must come from a save made while the
		// Escape press quits.
		File.Delete("PlayerPrefs.txt");
		PlayerPrefs.SetInt("Coin", 7);
		PlayerLoop.Run(1);
		// Press runs one frame with Escape down, so UIController.Update calls the menu's Back.
		PlayerLoop.Press(KeyCode.Escape);
		Assert.Contains("quit", output.ToString());
		Assert.Contains("Coin=7", File.ReadAllText("PlayerPrefs.txt"));
		Assert.False(Box(UIBoxType.QuitGameBox).activeSelf);
		// ChannelType starts at None, the enum default.
		PlatformSetting.Instance.ChannelType = PlatformSetting.AnoPlatformType.Channel;
		PlayerLoop.Press(KeyCode.Escape);
		Assert.True(Box(UIBoxType.QuitGameBox).activeSelf);
		Assert.Equal(UIBoxType.QuitGameBox, ui.curBoxType);
	}

	[Fact]
	public void MenuButtonsOpenTheirBoxes()
	{
		PlayerLoop.Run(1);
		// Tap calls the handler on every active behaviour; BackBtOnClick opens the quit box.
		foreach (var (handler, type) in new[] { ("SettingBtOnClick", UIBoxType.SettingBox), ("ComplainBtOnClick", UIBoxType.ComplainBox), ("BackBtOnClick", UIBoxType.QuitGameBox), ("NewActivityBtOnClick", UIBoxType.ActivityNoticeBox), ("TurnplateBtOnClick", UIBoxType.NewTurnplateBox) })
		{
			PlayerLoop.Tap(handler);
			Assert.Equal(type, ui.curBoxType);
			Assert.True(Box(type).activeSelf);
		}
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TreasureHuntRecordsTheModeHidesTheMenuAndOpensTheModelBox(bool highQuality)
	{
		PlayerLoop.Run(1);
		QualitySetting.IsHighQuality = highQuality;
		PlayerLoop.Tap("StartXunbaoModeOnClick");
		Assert.Equal("XunBao", PlayerPrefs.GetString("GameMode"));
		Assert.Equal(UIBoxType.ModelBox, ui.curBoxType);
		// With high quality the model box starts inactive and is active within nine frames (0.3
		// s), while with low quality it shows at once.
		Assert.Equal(!highQuality, Box(UIBoxType.ModelBox).activeSelf);
		PlayerLoop.Run(0.3f);
		Assert.True(Box(UIBoxType.ModelBox).activeSelf);
		Assert.False(menu.gameObject.activeSelf);
	}

	[Fact]
	public void EndlessModeOpensTheLockBoxUntilUnlocked()
	{
		// While locked, GameMode keeps the "" set by the constructor.
		PlayerPrefs.SetInt("UnlockWuJin", 0);
		PlayerLoop.Run(1);
		PlayerLoop.Tap("StartWujingModeOnClick");
		Assert.Equal(UIBoxType.LockWuJinBox, ui.curBoxType);
		Assert.Equal("", PlayerPrefs.GetString("GameMode"));
		PlayerPrefs.SetInt("UnlockWuJin", 1);
		PlayerLoop.Tap("StartWujingModeOnClick");
		PlayerLoop.Run(0.3f);
		Assert.Equal("WuJin", PlayerPrefs.GetString("GameMode"));
		Assert.True(Box(UIBoxType.ModelBox).activeSelf);
	}

	[Fact]
	public void SummonChargesAndUnlocksOrOffersThePackAndStaysOpen()
	{
		AotemanZaohuan dialog = ui.aotemanZaohuan;
		PlayerPrefs.SetInt("Coin", 800);
		PlayerPrefs.SetInt("Model1", 0);
		PlayerPrefs.SetInt("Jewel", 19);
		PlayerLoop.Run(1);
		// One second (30 frames) lets the dialog fill in and the black background fade to alpha
		// 0.5.
		dialog.Show(0);
		PlayerLoop.Run(1);
		Assert.Equal(("Red Hero", "hero1", "golden", "500"), (dialog.NameText.text, dialog.IconSprite.spriteName, dialog.UpdateType.spriteName, dialog.UpdateCount.text));
		Assert.Equal(0.5f, BlackBGControl.Instance.GetComponent<tk2dSprite>().color.a);
		PlayerLoop.Tap("ZhaohuanOnClick");
		PlayerLoop.Run(1);
		// 800 coins minus the 500 shown in UpdateCount leave 300.
		Assert.Equal((300, 1), (PlayerPrefs.GetInt("Coin"), PlayerPrefs.GetInt("Model1")));
		Assert.False(dialog.gameObject.activeSelf);
		Assert.False(BlackBGControl.Instance.gameObject.activeSelf);
		// With 19 jewels the second summon takes none, shows the Jewel gift and keeps the dialog
		// open.
		dialog.Show(1);
		PlayerLoop.Tap("ZhaohuanOnClick");
		Assert.Equal(19, PlayerPrefs.GetInt("Jewel"));
		Assert.Equal("JewelGift", GiftBox.Instance.GetComponent<tk2dSprite>().spriteName);
		Assert.True(dialog.gameObject.activeSelf);
		PlayerLoop.Tap("CloseBtOnClick");
		Assert.Equal(UIBoxType.ModelBox, ui.curBoxType);
		Assert.Equal(EventLayer.UI, EventLayerController.Instance.eventLayer);
	}
}

public class DataTests
{
	[Fact]
	public void SigninRewardsOfADayLineUpByIndex()
	{
		// Day 2's entries line up by position: type 0 with 200 and golden, type 1 with 5 and
		// jewel.
		Assert.Equal(new[] { 0, 1 }, SigninRewardData.Instance.GetSigninRewardType(2));
		Assert.Equal(new[] { 200, 5 }, SigninRewardData.Instance.GetSigninRewardCount(2));
		Assert.Equal(new[] { "golden", "jewel" }, SigninRewardData.Instance.GetIconName(2));
		Assert.Equal("Day 2", SigninRewardData.Instance.GetNote(2));
	}

	[Fact]
	public void BagLevels()
	{
		// Level 1 counts for both bag sets, level 3 only for B, and level 2 not for B.
		Assert.True(GlobalConst.IsABagLevel(1));
		Assert.False(GlobalConst.IsABagLevel(3));
		Assert.True(GlobalConst.IsBBagLevel(1));
		Assert.True(GlobalConst.IsBBagLevel(3));
		Assert.False(GlobalConst.IsBBagLevel(2));
	}
}
