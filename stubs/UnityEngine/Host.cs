// Stand-in for the engine's host services: Application, Screen, Cursor, Debug, Input, Time,
// Camera and the attributes and yield values the scripts use. The player sets what a device would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, Android }

	public enum KeyCode { Escape }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;

		// The load happens at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Engine.Print("url " + url);
		}

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.QuitAsked = true;
		}
	}

	public static class Screen
	{
		public const float width = 800f, height = 480f;
		public static bool fullScreen = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print(message == null ? "Null" : message.ToString());
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}
	}

	public static class Time
	{
		public const float deltaTime = 1f / 30f;
	}

	// An orthographic camera at (0, 0, -10) looking down +z, 3.2 units from centre to top.
	public class Camera
	{
		public static readonly Camera main = new Camera();
		readonly Vector3 position = new Vector3(0f, 0f, -10f);
		const float orthographicSize = 3.2f;

		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3(position.x + (p.x / Screen.width * 2f - 1f) * HalfWidth,
				position.y + (p.y / Screen.height * 2f - 1f) * orthographicSize, position.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			return new Vector3(((p.x - position.x) / HalfWidth + 1f) / 2f * Screen.width,
				((p.y - position.y) / orthographicSize + 1f) / 2f * Screen.height, p.z - position.z);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}
}
