// Stand-in for the Unity player loop: the scene's objects, the frame step and level loads.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Object> toDestroy = new List<Object>();
		internal static int? levelToLoad;

		// Where every line a person would see or hear goes.
		public static Action<string> Output = Console.WriteLine;
		// The host's part: builds the objects of a build index.
		public static Action<int> SceneBuilder;
		public static bool QuitAsked;

		public static void Print(string line)
		{
			Output(line);
		}

		// One frame: Start for components not yet started, Update for all, coroutines, then destroys,
		// then a level load.
		public static void Step()
		{
			List<Component> live = new List<Component>();
			foreach (GameObject go in objects.ToArray())
				live.AddRange(go.components);
			foreach (Component c in live)
				if (!c.started && !c.destroyed && !c.gameObject.destroyed)
				{
					c.started = true;
					Call(c, "Start", null);
				}
			foreach (Component c in live)
				if (c.started && !c.destroyed && !c.gameObject.destroyed)
					Call(c, "Update", null);
			foreach (Component c in live)
				if (c is MonoBehaviour behaviour && c.started && !c.destroyed && !c.gameObject.destroyed)
					behaviour.StepRoutines();
			FlushDestroyed();
			if (levelToLoad.HasValue)
				LoadLevel(levelToLoad.Value);
		}

		// Every object not kept by DontDestroyOnLoad goes, then the host builds the level.
		public static void LoadLevel(int index)
		{
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray())
				if (!go.kept) Destroy(go);
			FlushDestroyed();
			Print("level " + index);
			SceneBuilder(index);
			FlushDestroyed();
		}

		// Leaves the process as a new run finds it: no objects, nothing pending.
		public static void Clear()
		{
			objects.Clear();
			toDestroy.Clear();
			levelToLoad = null;
			QuitAsked = false;
		}

		internal static void Destroy(Object obj)
		{
			if (obj == null) return;
			obj.destroyed = true;
			toDestroy.Add(obj);
			if (obj is GameObject go)
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
		}

		static void FlushDestroyed()
		{
			foreach (Object obj in toDestroy.ToArray())
			{
				if (obj is GameObject go)
				{
					go.transform.parent = null;
					objects.Remove(go);
				}
				else if (obj is Component c)
					c.gameObject.components.Remove(c);
			}
			toDestroy.Clear();
		}

		// Calls a method by name, public or private, static or not, with its one argument or none. An
		// exception is printed and the game goes on, as the player's log would show it.
		internal static void Call(Component c, string method, object arg)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Print("exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + c.GetType().Name + "." + method);
			}
		}
	}
}
