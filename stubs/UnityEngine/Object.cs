// Stand-in for UnityEngine's object model (Object, GameObject, Component, MonoBehaviour, Transform):
// plain objects in one process-wide scene that Engine steps frame by frame. No rendering.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		internal bool destroyed;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		// Leaves at the end of the frame; a GameObject takes its children and components with it.
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.kept = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.objects)
				foreach (Component c in go.components)
					if (c is T t && !c.destroyed) found.Add(t);
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.name == name);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		// Awake runs at once; Start waits for the next frame step.
		public T AddComponent<T>() where T : Component
		{
			// A component with no constructor that takes nothing is made without running one.
			T c = typeof(T).GetConstructor(Type.EmptyTypes) != null ? (T)Activator.CreateInstance(typeof(T), true)
				: (T)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(T));
			c.gameObject = this;
			components.Add(c);
			Engine.Call(c, "Awake", null);
			return c;
		}

		// Calls the named method, public or private, on every component that has it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		// Each running coroutine with the game time it still waits; made on first use, as a component
		// made without a constructor has no field initialisers run.
		Dictionary<IEnumerator, float> routines;

		// Runs to the first yield at once; the frame step goes on with it after Update.
		public void StartCoroutine(IEnumerator routine)
		{
			routines = routines ?? new Dictionary<IEnumerator, float>();
			Resume(routine);
		}

		void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines[routine] = routine.Current is WaitForSeconds wait ? wait.seconds : 0f;
			else
				routines.Remove(routine);
		}

		internal void StepRoutines()
		{
			if (routines == null) return;
			foreach (IEnumerator routine in new List<IEnumerator>(routines.Keys))
			{
				routines[routine] -= Time.deltaTime;
				if (routines[routine] < 0.001f) Resume(routine);
			}
		}
	}

	// World position is the parent's position plus localPosition; scale and rotation are the object's own.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Rotate(Vector3 angles)
		{
			eulerAngles = eulerAngles + angles;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}
}
