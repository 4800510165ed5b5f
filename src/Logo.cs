/*
 * Plays the intro as a chain of callbacks. StartLogo scales "Kids", then ScaleFun scales "Fun",
 * then ScaleStudio scales "Studio", then AnimHat plays the hat animation. When that animation
 * ends, the MainMenu object moves to the origin and its StartMenuObjects is called. iTween invokes
 * each oncomplete method by name on this object, so renaming any step breaks the chain.
 */
using UnityEngine;

public class Logo : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	public void StartLogo () {
		iTween.ScaleTo (GameObject.Find("Kids"), iTween.Hash("x", 1f, "y", 1f,"time", 0.5f,"easetype", iTween.EaseType.easeOutElastic,
			"oncomplete", "ScaleFun", "oncompletetarget", gameObject));
	}

	void ScaleFun(){
		iTween.ScaleTo (GameObject.Find("Fun"), iTween.Hash("x", 1f, "y", 1f,"time", 0.5f,"easetype", iTween.EaseType.easeOutElastic,
			"oncomplete", "ScaleStudio", "oncompletetarget", gameObject));
	}

	void ScaleStudio(){
		iTween.ScaleTo (GameObject.Find("Studio"), iTween.Hash("x", 1f, "y", 1f,"time", 0.5f,"easetype", iTween.EaseType.easeOutElastic,
			"oncomplete", "AnimHat", "oncompletetarget", gameObject));
	}

	void AnimHat(){
		GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().Play();
		// Assigning with = replaces any existing completion handler instead of adding to it.
		GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = LoadNextObject;
	}

	void LoadNextObject(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip){
		iTween.MoveTo (GameObject.Find("MainMenu"), iTween.Hash("position", new Vector3 (0f, 0f, 0f), "easeType", iTween.EaseType.linear,
			"time", 1f, "oncomplete", "StartMenu", "oncompletetarget", gameObject));
	}

	void StartMenu(){
		GameObject.Find ("MainMenu").GetComponent<MainMenu> ().StartMenuObjects ();
	}
}
