// Stand-ins for the three ad services, not rebuilt and with no network: Chartboost, the game's AdMob
// calls (Ads_Manager) and AdController. Each shows an ad only once one was cached, requested or
// initialised, and then prints one line to standard output.
using System;
using System.Collections.Generic;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		string name;

		CBLocation(string name) {
			this.name = name;
		}
		public override string ToString() {
			return name;
		}
	}

	public static class Chartboost {
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location) {
			cached.Add(location);
		}
		public static void showInterstitial(CBLocation location) {
			if (cached.Contains(location))
				Console.WriteLine("Chartboost interstitial shown at " + location);
		}
	}
}

public static class Ads_Manager {
	static bool requested;

	public static void ADMOB_INT_REQUEST() {
		requested = true;
	}
	public static void ShowInterstitial() {
		if (requested)
			Console.WriteLine("AdMob interstitial shown");
	}
}

public static class AdController {
	public const int TYPE_DISPLAY = 1;
	static string section;

	public static void initAdWithSectionId(string sectionId, int type) {
		section = sectionId;
	}
	public static void loadAd() {
		if (section != null)
			Console.WriteLine("AdController display ad shown for section " + section);
	}
}
