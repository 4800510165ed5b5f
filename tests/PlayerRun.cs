using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh run of the player for each test: no objects, and the game's singletons as a new process has them.
public abstract class PlayerRun
{
	protected readonly List<string> Lines = new List<string>();
	protected readonly Player Player;

	protected PlayerRun()
	{
		Engine.Clear();
		foreach (Type type in typeof(GameManager).Assembly.GetTypes())
			type.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, null);
		Engine.Output = Lines.Add;
		Player = new Player();
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands)
			Player.Run(command);
	}

	// Goes straight to a build index, as the scene before it would, and lets its Start run.
	protected void Enter(int index)
	{
		Engine.LoadLevel(index);
		Run("wait 0.1");
	}

	protected int Count(string line)
	{
		return Lines.Count(l => l == line);
	}

	protected static Transform At(string name)
	{
		return GameObject.Find(name).transform;
	}

	protected static Color ColorOf(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().color;
	}

	protected static string SpriteOf(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().CurrentSpriteName;
	}
}
