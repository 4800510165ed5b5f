/*
 * On Android, holding Escape slides this dialog to the origin and sets b_ExitDialogEnable. BtnYes
 * quits the app. BtnNo clears the flag and slides the dialog back to x = 10.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			// GetKey is true on every frame the key is held, so the tween and flag are re-applied
			// each frame.
			if (Input.GetKey (KeyCode.Escape)) {
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f,
					                                                           "oncomplete", string.Empty, "oncompletetarget", gameObject));
				// MainMenu's button handlers ignore presses while this flag is set.
				GameManager.Instance.b_ExitDialogEnable = true;
			}
		}
	}
	void BtnYes(){
		Application.Quit ();
	}

	void BtnNo(){
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f,
			"oncomplete", string.Empty, "oncompletetarget", gameObject));
	}
}
