// Stand-in for the Leadbolt SDK's AdController: no ads are fetched or drawn; each call prints an `ad` line.
using UnityEngine;

public static class AdController
{
	public const string TYPE_DISPLAY = "display";
	static string sectionId;

	public static void initAdWithSectionId(string id, string type)
	{
		sectionId = id;
		Engine.Print("ad leadbolt init " + id + " " + type);
	}

	public static void loadAd()
	{
		Engine.Print("ad leadbolt load " + sectionId);
	}
}
