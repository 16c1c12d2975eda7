/*
 * Builds a small scene of named game objects, wires the menu, summon dialog, audio and boxes into
 * a UIController, and then drives it from command-line steps. Call Scene.Load before any frame
 * runs, because PlayerLoop.Load clears the engine's lists and each object's Awake sets its
 * Instance. Main runs four seconds, plays each step followed by four more seconds, and then prints
 * every active object.
 */
using System;
using UnityEngine;

// Does Unity's part: loads the scene, runs its frames and plays the steps given as arguments.
public static class Scene
{
	public static UIController Load()
	{
		PlayerLoop.Load();
		MainInterfaceControl menu = Add<MainInterfaceControl>("MainInterface", null);
		menu.StartGame = Add<Transform>("StartGame", menu);
		menu.SettingBt = Add<Transform>("SettingBt", menu);
		menu.ComplainBt = Add<Transform>("ComplainBt", menu);
		menu.NewActivityBt = Add<Transform>("NewActivityBt", menu);
		menu.ActivityCenterBt = Add<Transform>("ActivityCenterBt", menu);
		menu.InterfaceCover = Add<Transform>("InterfaceCover", menu);
		AotemanZaohuan dialog = Add<AotemanZaohuan>("AotemanZaohuan", null);
		dialog.IconSprite = Add<tk2dSprite>("Icon", dialog);
		dialog.NameText = Add<EasyFontTextMesh>("Name", dialog);
		dialog.UpdateType = Add<tk2dSprite>("UpdateType", dialog);
		dialog.UpdateCount = Add<tk2dTextMesh>("UpdateCount", dialog);
		dialog.PayBtText = Add<EasyFontTextMesh>("PayBt", dialog);
		AudioManger audio = Add<AudioManger>("AudioManger", null);
		audio.SoundSource = Add<AudioSource>("SoundSource", audio);
		audio.MusicSource = Add<AudioSource>("MusicSource", audio);
		// The sprite is needed because BlackBGControl fades it and GiftBox sets its image, and
		// both reach it through GetComponent<tk2dSprite>.
		Hidden<BlackBGControl>("BlackBG").gameObject.AddComponent<tk2dSprite>();
		Hidden<GiftBox>("GiftBox").gameObject.AddComponent<tk2dSprite>();
		PlatformSetting platform = Add<PlatformSetting>("PlatformSetting", null);
		platform.PayVersionType = PlatformSetting.PlatformType.Android;
		platform.isOpenTurnPlate = true;
		Hidden<SigninBox>("SigninBox").isSignin = true;
		UIController ui = Add<UIController>("UIController", null);
		ui.boxes = new UIBoxBase[] { menu, Hidden<UIBoxBase>("ModelBox"), null, Hidden<UIBoxBase>("QuitGameBox"), Hidden<UIBoxBase>("SettingBox"), Hidden<UIBoxBase>("ComplainBox"), Hidden<UIBoxBase>("LockWuJinBox"), Hidden<ActivityNoticeBox>("ActivityNoticeBox"), Hidden<UIBoxBase>("NewTurnplateBox") };
		ui.aotemanZaohuan = dialog;
		menu.QuitGameBox = ui.boxes[(int)UIBoxType.QuitGameBox].transform;
		return ui;
	}

	/// <summary>
	/// Creates a named object under parent's transform, or at the root when parent is null. For T =
	/// Transform it returns the Transform the GameObject constructor already made, instead of
	/// adding a second one.
	/// </summary>
	static T Add<T>(string name, Component parent) where T : Component, new()
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = parent?.transform;
		return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
	}

	/// <summary>
	/// Awake has already run by the time the object is switched off.
	/// </summary>
	static T Hidden<T>(string name) where T : Component, new()
	{
		T component = Add<T>(name, null);
		component.gameObject.SetActive(false);
		return component;
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		Scene.Load();
		PlayerLoop.Run(4);
		// Each step is "Escape", "Zhaohuan=" followed by an integer, or the name of a method to
		// call on every active behaviour.
		foreach (string step in args)
		{
			Console.WriteLine("> " + step);
			// Substring(9) drops the nine-character "Zhaohuan=" prefix, so "Zhaohuan=2" calls
			// Show(2), and anything that is not an integer makes int.Parse throw.
			if (step == "Escape")
				PlayerLoop.Press(KeyCode.Escape);
			else if (step.StartsWith("Zhaohuan="))
				AotemanZaohuan.Instance.Show(int.Parse(step.Substring(9)));
			else
				PlayerLoop.Tap(step);
			// Once Application.Quit has run, the remaining steps and frames are skipped.
			if (Application.isQuitting)
				break;
			PlayerLoop.Run(4);
		}
		foreach (GameObject shown in PlayerLoop.Objects())
		{
			// Uses the sprite name, else the tk2d text, else the EasyFont text; with none of
			// these, nothing follows the scale.
			string look = shown.GetComponent<tk2dSprite>()?.spriteName ?? shown.GetComponent<tk2dTextMesh>()?.text ?? shown.GetComponent<EasyFontTextMesh>()?.text;
			Console.WriteLine($"{shown.name} {shown.transform.localPosition} {shown.transform.localScale} {look}");
		}
		PlayerPrefs.Save();
	}
}
