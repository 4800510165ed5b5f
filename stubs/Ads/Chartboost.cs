// Stand-in for the Chartboost SDK: no ads are fetched or drawn; each call prints an `ad` line.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location)
		{
			Engine.Print("ad chartboost cache " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Engine.Print("ad chartboost show " + location);
		}
	}
}
