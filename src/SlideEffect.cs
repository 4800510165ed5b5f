/*
 * Rotates its object about a chosen axis after a half-second delay, then removes itself. The
 * static flag is shared by all instances and reports whether a slide is in progress.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	
	public static bool isSlideEffectDone = true;
	// Set by whoever adds the component; AddComponent passes no constructor arguments.
	public float angle;
	public float time;
	public float speed;
	public string axis;
	
	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	// Use this for initialization
	void Start () {
		StartCoroutine (slideEffect (angle, time, speed, axis));
	}
	
	/// <summary>
	/// Clears the shared flag before the delay. The component is destroyed time seconds after the
	/// rotation starts, so it lives for about 0.5 plus time seconds.
	/// </summary>
	IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		yield return new WaitForSeconds (time);
		Destroy (gameObject.GetComponent<SlideEffect>());
	}
	
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}
	
	~SlideEffect()
	{
		angle = 0f;
		speed = 0f;
		time = 0f;
		axis = null;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
