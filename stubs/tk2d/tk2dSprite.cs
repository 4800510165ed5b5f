// Stand-in for 2D Toolkit's sprites: a collection of sprite names and a sprite that shows one of them.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly List<string> spriteNames;

	public tk2dSpriteCollectionData(params string[] spriteNames)
	{
		this.spriteNames = new List<string>(spriteNames);
	}

	// The index of the named sprite, or -1 with a warning.
	public int GetSpriteIdByName(string name)
	{
		int id = spriteNames.IndexOf(name);
		if (id < 0) Engine.Print("warning: no sprite " + name + " in the collection");
		return id;
	}
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public Color color = new Color(1f, 1f, 1f, 1f);
	int spriteId;

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}

	public string CurrentSpriteName
	{
		get { return spriteId >= 0 && spriteId < Collection.spriteNames.Count ? Collection.spriteNames[spriteId] : ""; }
	}
}
