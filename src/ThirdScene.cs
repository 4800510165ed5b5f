/*
 * Runs the baking scene. Batter fills fade in one at a time, and then a fixed chain of door, tray
 * and oven steps leads to a dialog that opens the next level. Each step is started by a button
 * action, an iTween oncomplete or the door's AnimationCompleted handler, which is reassigned at
 * each stage. Objects are looked up by name on every use, so each named object must exist in the
 * scene.
 */
using UnityEngine;

public class ThirdScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// GameManager outlives scenes, so the spoon and fill state are reset here before the fill
		// sprites are hidden.
		GameManager.Instance.b_IsSpoonFilled = false;
		GameManager.Instance.b_StopSpoon = false;
		GameManager.Instance.i_FillCount = 0;
		GameObject.Find ("Fill1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		// The hand hint slides to a fixed point and back repeatedly until DoorBtnUp stops its
		// tween.
		iTween.MoveTo (GameObject.Find ("Hand"), iTween.Hash ("position", new Vector3(-3.363396f,-0.6196477f), "time", 1.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	void Update ()
	{
		if (GameManager.Instance.b_ChangeFillAlpha) {
			// While the flag is set, the current fill gains 0.05 alpha each frame, so it goes from
			// 0 to opaque in about 20 frames.
			if (GameObject.Find ("Fill"+GameManager.Instance.i_FillCount).GetComponent<tk2dSprite> ().color.a < 1) {
				GameObject.Find ("Fill" + GameManager.Instance.i_FillCount).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Fill" + GameManager.Instance.i_FillCount).GetComponent<tk2dSprite> ().color.a + 0.05f));
			} else {
				// Once the fill is opaque, the spoon is released and the flag is cleared, so this
				// branch runs only once per fill. The matching star then jumps.
				GameManager.Instance.b_StopSpoon = false;
				// After the sixth fill, the spoon keeps its current sprite and position instead of
				// being reset for pouring.
				if (GameManager.Instance.i_FillCount!=6) {
					GameObject.Find ("Spoon").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Spoon").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("PuoringSpoan1"));
					GameObject.Find ("Spoon").transform.position = new Vector2(-1.211635f,-1.339773f);
				}
				GameManager.Instance.b_ChangeFillAlpha = false;
				JumpStar (GameManager.Instance.i_FillCount);
			}
		}

		// GetKey is true on every frame the key is held, not just the first, and each such frame
		// asks for build level 1.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel(1);
		}
	}


	/// <summary>
	/// Swaps star pNum to its StarOut sprite and lifts it to y -0.92 in 0.5 s while it spins two
	/// turns about y. MoveStarBack then receives the star's name through oncompleteparams.
	/// </summary>
	public void JumpStar(int pNum)
	{
		GameObject.Find ("StarSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Star"+pNum).GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Star"+pNum).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("StarOut"+pNum));
		iTween.MoveTo (GameObject.Find ("Star"+pNum), iTween.Hash ("y", -0.92f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "oncomplete", "MoveStarBack","oncompleteparams", "Star"+pNum, "oncompletetarget", gameObject));
		iTween.RotateBy (GameObject.Find ("Star"+pNum), iTween.Hash ("y", -2f, "loopType", iTween.LoopType.none, "time", 1f, "easeType", iTween.EaseType.linear));
	}

	private void MoveStarBack(object pValue)
	{
		Debug.Log ("Value is " + pValue.ToString ());
		iTween.MoveTo (GameObject.Find (pValue.ToString ()), iTween.Hash ("y", -2.42f, "time", 0.5f, "easetype", iTween.EaseType.easeInQuad));
	}

	/// <summary>
	/// Assigning AnimationCompleted with = replaces the previous handler, so only DoorOpened runs
	/// when this clip ends. The hand is hidden and its looping tween is stopped.
	/// </summary>
	private void DoorBtnUp()
	{
		GameObject.Find ("Door").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("Door").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = DoorOpened;
		GameObject.Find ("Hand").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.Stop (GameObject.Find ("Hand"));
		GameObject.Find ("DoorOpen").GetComponent<AudioSource> ().Play ();
	}

	void DoorOpened(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		// Removing the door button stops it from restarting the sequence. The hand then reappears
		// over the tray with a bobbing effect.
		Destroy (GameObject.Find ("Door").GetComponent<tk2dButton> ());
		GameObject.Find ("Hand").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Hand").transform.localPosition = new Vector2(0.5869855f,-0.6705984f);
		GameObject.Find ("Hand").AddComponent<DownArrowEffect> ();
		// The new tray button sends TrayBtnUp to the ThirdScene object on press down.
		GameObject.Find ("Tray").AddComponent<tk2dButton> ();
		GameObject.Find ("Tray").GetComponent<tk2dButton> ().targetObject = GameObject.Find ("ThirdScene");
		GameObject.Find ("Tray").GetComponent<tk2dButton> ().ActionDown = "TrayBtnUp";
		GameObject.Find ("Tray").GetComponent<tk2dButton> ().targetScale = 1;
	}

	void TrayBtnUp()
	{
		// The tray button is removed first so that a second press cannot start another move.
		// ChangeTray runs when the tray reaches the oven.
		Destroy (GameObject.Find ("Tray").GetComponent<tk2dButton> ());
		GameObject.Find ("Hand").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash ("position", new Vector3 (0.14f , 0.18f), "time", 0.5f, "easetype", iTween.EaseType.linear,"oncomplete", "ChangeTray", "oncompletetarget", gameObject));
	}

	void ChangeTray()
	{
		// While the tray sits in the oven, the fills are hidden and the tray is drawn at sorting
		// order 2. Baked raises the tray to 7 and shows the fills again.
		GameObject.Find ("Fill1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Fill6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		GameObject.Find ("Tray").GetComponent<Renderer> ().sortingOrder = 2;
		GameObject.Find ("Tray").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Tray").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cake pan1"));
		GameObject.Find ("Door").GetComponent<tk2dSpriteAnimator> ().Play ("anim_door_close");
		GameObject.Find ("Door").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = DoorClosed;
		GameObject.Find ("DoorClose").GetComponent<AudioSource> ().Play ();
	}

	void DoorClosed(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		// The needle makes three full turns over 5 seconds, which sets the baking time, and
		// StopOven follows.
		iTween.RotateBy (GameObject.Find ("Needle"), iTween.Hash ("z", -3f, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.linear, "time", 5f, "oncomplete", "StopOven", "oncompletetarget", gameObject));
		GameObject.Find ("OvenSound").GetComponent<AudioSource> ().Play ();
	}

	void StopOven()
	{
		// The oven sound is stopped only if it is still playing. The door then reopens with Baked
		// as its handler.
		if (GameObject.Find ("OvenSound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("OvenSound").GetComponent<AudioSource> ().Stop ();
		}
		GameObject.Find ("BellSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Door").GetComponent<tk2dSpriteAnimator> ().Play ("anim_door");
		GameObject.Find ("DoorOpen").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Door").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = Baked;
		GameObject.Find ("Tray").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Tray").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cake pan2"));
	}

	void Baked(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		GameObject.Find ("Tray").GetComponent<Renderer> ().sortingOrder = 7;
		GameObject.Find ("Tray").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Tray").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("CakePan"));

		// All six fills become opaque in the same baked colour. The tray then slides out over 0.5
		// s, and ShowNextScene follows.
		GameObject.Find ("Fill1").GetComponent<tk2dSprite> ().color = new Color (0.572549f, 0.4392157f, 0f, 1f);
		GameObject.Find ("Fill2").GetComponent<tk2dSprite> ().color = new Color (0.572549f, 0.4392157f, 0f, 1f);
		GameObject.Find ("Fill3").GetComponent<tk2dSprite> ().color = new Color (0.572549f, 0.4392157f, 0f, 1f);
		GameObject.Find ("Fill4").GetComponent<tk2dSprite> ().color = new Color (0.572549f, 0.4392157f, 0f, 1f);
		GameObject.Find ("Fill5").GetComponent<tk2dSprite> ().color = new Color (0.572549f, 0.4392157f, 0f, 1f);
		GameObject.Find ("Fill6").GetComponent<tk2dSprite> ().color = new Color (0.572549f, 0.4392157f, 0f, 1f);
		iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash ("position", new Vector3 (0.79f , -1.41f), "time", 0.5f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none, "oncomplete", "ShowNextScene", "oncompletetarget", gameObject));
		Debug.Log ("Hello");
	}

	void ShowNextScene()
	{
		// Clearing the handler stops the closing animation from calling Baked a second time.
		GameObject.Find ("Door").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = null;
		GameObject.Find ("Door").GetComponent<tk2dSpriteAnimator> ().Play ("anim_door_close");
		GameObject.Find ("YeeSound").GetComponent<AudioSource> ().Play ();
		// AddBtn waits for the dialog to reach full scale, so Next cannot be pressed while the
		// dialog is still growing.
		iTween.ScaleTo (GameObject.Find ("Dialog"), iTween.Hash ("scale", new Vector3 (1, 1), "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "AddBtn", "oncompletetarget", gameObject));
	}

	void AddBtn()
	{
		GameObject.Find ("Next").AddComponent<tk2dButton> ();
		GameObject.Find ("Next").GetComponent<tk2dButton> ().targetObject = gameObject;
		// Releasing Next sends NextBtnUp to this object, which loads build level 3.
		GameObject.Find ("Next").GetComponent<tk2dButton> ().ActionUp = "NextBtnUp";
	}

	void NextBtnUp()
	{
		Application.LoadLevel(3);
	}
}
