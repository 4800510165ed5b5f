/*
 * Holds game-wide flags and counters in one lazily created instance that scene scripts read and
 * write through Instance. It is a plain class rather than a component, so its values outlive scene
 * loads until a scene resets them.
 */
using UnityEngine;

public class GameManager
{

	public string s_DialogObjectName = string.Empty;

	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime = false;

	public bool b_ratingDialogShown = false;
	public bool b_ExitDialogEnable = false;
	public bool b_BtnEnabled = false;
	
	public bool b_MixedAlpha = false;
	public bool b_MixedAlphaComp = false;

	public bool b_IsSpoonFilled = false;
	public bool b_StopSpoon = false;
	public bool b_ChangeFillAlpha = false;

	public bool b_DownCheck = false;

	public bool b_Cake1Done = false;
	public bool b_Cake2Done = false;
	public bool b_Cake3Done = false;
	public bool b_Cake4Done = false;
	public bool b_Cake5Done = false;
	public bool b_Cake6Done = false;
	public bool b_AllCakeDone = false;

	public bool b_Top1Done = false;
	public bool b_Top2Done = false;
	public bool b_Top3Done = false;
	public bool b_Top4Done = false;
	public bool b_Top5Done = false;
	public bool b_Top6Done = false;
	public bool b_AllTopDone = false;

	public bool b_Cream1Done = false;
	public bool b_Cream2Done = false;
	public bool b_Cream3Done = false;
	public bool b_Cream4Done = false;
	public bool b_Cream5Done = false;
	public bool b_Cream6Done = false;
	public bool b_AllCreamDone = false;
	
	/// <summary>
	/// ThirdScene uses this value as the suffix of the Fill object it fades, so it must be between
	/// 1 and 6 while b_ChangeFillAlpha is set.
	/// </summary>
	public int i_FillCount = 0;
		
	public bool isCarrotEnabled = false;
	
	public GameObject HandObject;
	
	private static GameManager instance;
	
	/// <summary>
	/// Private, so Instance is the only way to reach the shared object.
	/// </summary>
	private GameManager()
	{
	}
	
	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{instance = new GameManager();}			return instance;
		}
	}
}
