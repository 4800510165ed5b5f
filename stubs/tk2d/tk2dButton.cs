// Stand-in for 2D Toolkit's button: sends ActionDown and ActionUp to targetObject by name, and
// shows itself at targetScale while pressed.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string ActionDown = "";
	public string ActionUp = "";
	public float targetScale = 1.1f;
	Vector3 restScale;
	bool pressed;

	void OnMouseDown()
	{
		restScale = transform.localScale;
		pressed = true;
		transform.localScale = new Vector3(restScale.x * targetScale, restScale.y * targetScale, restScale.z * targetScale);
		Send(ActionDown);
	}

	void OnMouseUp()
	{
		if (pressed) transform.localScale = restScale;
		pressed = false;
		Send(ActionUp);
	}

	void Send(string method)
	{
		if (targetObject != null && !string.IsNullOrEmpty(method))
			targetObject.SendMessage(method);
	}
}
