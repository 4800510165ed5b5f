// Stand-in for iTween's path component: a named list of nodes that MoveTo's "path" follows.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	// The nodes of the path of that name in the loaded scene.
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (iTweenPath path in FindObjectsOfType<iTweenPath>())
			if (path.pathName == requestedName) return path.nodes.ToArray();
		Engine.Print("no path " + requestedName);
		return null;
	}
}
