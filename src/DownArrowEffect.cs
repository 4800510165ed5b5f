/*
 * Bobs the object 0.2 units down and back up without end, taking half a second each way.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 ((transform.position.x), (transform.position.y-0.2f), 0), 
		                                        "easeType", iTween.EaseType.easeOutSine, "time", 0.5f,
		                                        "loopType", iTween.LoopType.pingPong));
	}
}
