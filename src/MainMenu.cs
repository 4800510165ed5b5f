/*
 * Starts background music if it is not already playing. On the first visit it runs the logo intro;
 * otherwise it snaps the menu into place. StartMenuObjects then chains iTween callbacks by name on
 * the "MainMenu" object: the title drops in, the character slides in, then the character animates
 * and the buttons arrive with staggered delays.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!GameObject.Find ("BgSound").GetComponent<AudioSource>().isPlaying) {
			GameObject.Find ("BgSound").GetComponent<AudioSource>().Play();
		}
		// The first call finds b_IsFirstTime false and sets it, so later loads of this scene skip
		// the logo and call StartMenuObjects directly. The logo path reaches that call through
		// Logo.StartMenu.
		if (!GameManager.Instance.b_IsFirstTime) {
			GameManager.Instance.b_IsFirstTime = true;
			GameObject.Find ("LogoObject").GetComponent<Logo> ().StartLogo ();
		} else {
			GameObject.Find ("MainMenu").transform.position = new Vector2 (0f, 0f);
			StartMenuObjects ();
		}
		Screen.fullScreen = false;
	}

	public void StartMenuObjects(){
		iTween.MoveTo (GameObject.Find("Title"), iTween.Hash("x", 0.34f, "time", 1f,"delay", 0.5f,"easetype", iTween.EaseType.easeOutBounce,
			"oncomplete", "MoveCharacter", "oncompletetarget", GameObject.Find("MainMenu")));
	}

	void MoveCharacter(){
		iTween.MoveTo (GameObject.Find("Character"), iTween.Hash("x", -2.97f, "time", 0.5f,"easetype", iTween.EaseType.easeOutQuad,
			"oncomplete", "AnimateCharacterAndButtons", "oncompletetarget", GameObject.Find("MainMenu")));
	}

	void AnimateCharacterAndButtons(){
		GameObject.Find ("Character").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.MoveTo (GameObject.Find("BtnPlay"), iTween.Hash("y", -1.971809f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("BtnFun"), iTween.Hash("y", -2.85f, "time", 2f,"delay", 0.5f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("BtnRateUs"), iTween.Hash("y", -2.85f, "time", 2f,"delay", 1.2f,"easetype", iTween.EaseType.easeOutElastic));
	}

	/// <summary>
	/// Each button handler does nothing while the exit dialog's flag is set. Play loads the scene
	/// at build index 1.
	/// </summary>
	void BtnPlayUp(){
		if (!GameManager.Instance.b_ExitDialogEnable) {
			Application.LoadLevel (1);
		}
	}

	void BtnRateUp(){
		if (!GameManager.Instance.b_ExitDialogEnable) {
			AdsHandler.Instance.RateUs ();
		}
	}

	void BtnFunUp(){
		if (!GameManager.Instance.b_ExitDialogEnable) {
			AdsHandler.Instance.LoadMoreFun ();
		}
	}
}
