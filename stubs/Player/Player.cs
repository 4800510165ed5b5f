// Stand-in for the Unity player on Android: loads build index 0, runs frames at 30 a second of
// game time and takes typed commands in place of touches and the back key.
using System;
using System.Globalization;
using UnityEngine;

public class Player
{
	const int DragSteps = 10;

	public static void Main()
	{
		Player player = new Player();
		string line;
		while (!Engine.QuitAsked && (line = Console.ReadLine()) != null && player.Run(line))
		{
		}
	}

	public Player()
	{
		Application.platform = RuntimePlatform.Android;
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadLevel(0);
	}

	// Runs one command; false once the player should end.
	public bool Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		switch (words[0] + "/" + words.Length)
		{
			case "wait/2":
				for (int frames = (int)Math.Round(Number(words[1]) * 30); frames > 0 && !Engine.QuitAsked; frames--)
					Engine.Step();
				break;
			case "click/2":
				Drag(words[1], null);
				break;
			case "drag/4":
				Drag(words[1], new Vector3(Number(words[2]), Number(words[3])));
				break;
			case "back/1":
				Input.held.Add(KeyCode.Escape);
				Engine.Step();
				Input.held.Remove(KeyCode.Escape);
				break;
			case "state/2":
				State(words[1]);
				break;
			case "quit/1":
				return false;
			default:
				Engine.Print("unknown command: " + line.Trim());
				break;
		}
		return !Engine.QuitAsked;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static GameObject Named(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) Engine.Print("no object " + name);
		return go;
	}

	// Presses on the object, moves the mouse a frame a step to the target if there is one, and
	// releases; stops early once the object is gone.
	static void Drag(string name, Vector3? target)
	{
		GameObject go = Named(name);
		if (go == null) return;
		Vector3 from = go.transform.position;
		Input.mousePosition = Camera.main.WorldToScreenPoint(from);
		go.SendMessage("OnMouseDown");
		Engine.Step();
		for (int step = 1; target.HasValue && step <= DragSteps && GameObject.Find(name) == go; step++)
		{
			Vector3 d = target.Value - new Vector3(from.x, from.y);
			float f = (float)step / DragSteps;
			Input.mousePosition = Camera.main.WorldToScreenPoint(from + new Vector3(d.x * f, d.y * f));
			go.SendMessage("OnMouseDrag");
			Engine.Step();
		}
		if (GameObject.Find(name) != go) return;
		go.SendMessage("OnMouseUp");
		Engine.Step();
	}

	// A colour as the screen shows it, each part between 0 and 1.
	static Color Shown(Color c)
	{
		return new Color(Math.Clamp(c.r, 0f, 1f), Math.Clamp(c.g, 0f, 1f), Math.Clamp(c.b, 0f, 1f), Math.Clamp(c.a, 0f, 1f));
	}

	static void State(string name)
	{
		GameObject go = Named(name);
		if (go == null) return;
		string text = name + " position " + go.transform.position + " scale " + go.transform.localScale + " rotation " + go.transform.eulerAngles;
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		if (sprite != null) text += " sprite " + sprite.CurrentSpriteName + " color " + Shown(sprite.color);
		Renderer renderer = go.GetComponent<Renderer>();
		if (renderer != null) text += " order " + renderer.sortingOrder;
		tk2dSpriteAnimator animator = go.GetComponent<tk2dSpriteAnimator>();
		if (animator != null && animator.Playing != null) text += " clip " + animator.Playing.name;
		Engine.Print(text);
	}
}
