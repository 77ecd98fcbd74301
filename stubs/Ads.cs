// Stand-ins for the ad plugins (Unity Ads, Heyzap, AdMob): no ad network here, so no ad is ever ready; showing one prints a line.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>
		/// The game id is ignored and nothing starts, whereas Unity Ads initializes its service
		/// with it.
		/// </summary>
		public static void Initialize (string gameId) { }
		public static bool IsReady () => false;
		public static void Show () => Console.WriteLine ("Unity Ads: interstitial");
	}
}
namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start (string publisherId, int flags) { }
	}
	public static class HZInterstitialAd
	{
		public static void Fetch () { }
		public static bool IsAvailable () => false;
		public static void Show () => Console.WriteLine ("Heyzap: interstitial");
	}
}
namespace admob
{
	public enum AdSize { Banner, SmartBanner, MediumRectangle }
	public enum AdPosition { TOP_LEFT }
	public class Admob
	{
		static Admob instance = new ();
		public static Admob Instance () => instance;
		public void initAdmob (string bannerId, string interstitialId) { }
		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string name) => Console.WriteLine ($"AdMob: {size} banner {name}");
		public void removeBanner (string name) { }
		public void removeNativeBanner (string name) { }
		public bool isInterstitialReady () => false;
		public void showInterstitial () => Console.WriteLine ("AdMob: interstitial");
		public void loadInterstitial () { }
	}
}
