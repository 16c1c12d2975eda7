/*
 * Keeps one box per UIBoxType, indexed by enum value, plus the type currently shown. Start
 * initialises every box and the summon dialog, then shows the main interface. On an Escape press,
 * the current box's Back runs.
 */
using UnityEngine;

public enum UIBoxType { MainInterface, ModelBox, AotemanZaohuan, QuitGameBox, SettingBox, ComplainBox, LockWuJinBox, ActivityNoticeBox, NewTurnplateBox }

public class UIController : MonoBehaviour
{
	public static UIController Instance;
	
	public UIBoxType curBoxType;
	// One per UIBoxType, in its order; the summon dialog has none.
	public UIBoxBase[] boxes;
	public AotemanZaohuan aotemanZaohuan;
	
	void Awake()
	{
		Instance = this;
	}
	
	void Start()
	{
		foreach (UIBoxBase box in boxes)
			box?.Init();
		aotemanZaohuan.Init();
		Show(UIBoxType.MainInterface);
		MainInterfaceControl.Instance.ShowButton();
	}
	
	void Update()
	{
		// The null-conditional skips the empty AotemanZaohuan slot.
		if (Input.GetKeyDown(KeyCode.Escape))
			boxes[(int)curBoxType]?.Back();
	}
	
	public void Show(UIBoxType type)
	{
		curBoxType = type;
		boxes[(int)type].Show();
	}
	
	/// <summary>
	/// Clears the current type only if it matches; hiding any other type leaves it unchanged.
	/// </summary>
	public void Hide(UIBoxType type)
	{
		if (curBoxType == type)
			curBoxType = UIBoxType.MainInterface;
	}
}
