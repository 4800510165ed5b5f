/*
 * Gives the object a looping pulse: its scale tweens 0.05 smaller and back every 0.2 seconds.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Egg4 and Egg5 also pulse vertically; other objects pulse only in width, so an x scale of
		// 1 swings between 1 and 0.95.
		if (transform.name == "Egg4" || transform.name == "Egg5") {
						iTween.ScaleTo (gameObject, iTween.Hash ("x", gameObject.transform.localScale.x - 0.05,
				             "y", gameObject.transform.localScale.x - 0.05, "loopType", iTween.LoopType.pingPong,
				                "time", 0.2f, "easeType", iTween.EaseType.linear));
		} else {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", gameObject.transform.localScale.x - 0.05, "loopType", iTween.LoopType.pingPong,
		                "time", 0.2f, "easeType", iTween.EaseType.linear));
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
