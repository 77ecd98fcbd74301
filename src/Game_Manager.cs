/*
 * Runs the in-level flow around two static flags, failed and complete, which other scripts set
 * (Level_Failed sets failed on a "Box" collision). Update polls them each frame, shows the
 * matching panel, slows time to 0.01, runs an ad routine, then clears the flag. UI buttons call
 * Pause, Resume, Restart, Next and Menu. Completion raises the saved "Unlocking" count that
 * Menu_Manager reads to enable level buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;

public class Game_Manager : MonoBehaviour {
	/// <summary>
	/// Update resets this to false after handling it, so each set triggers the failure handling
	/// once.
	/// </summary>
	public static bool failed;
	public static bool complete;
	public GameObject complete_panel,failed_panel, instructions;
	/// <summary>
	/// Menu_Manager.Start reads this: a value of 1 opens the menu on the level panel and is then
	/// reset to 0.
	/// </summary>
	public static int nextcheck;
	void Awake()
	{
		// Pause, failure and completion leave time scale at 0.01, and that value carries over into
		// the next scene.
		Time.timeScale = 1;
	}
	void Start()
	{
		Invoke ("Instructions",8);
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS); 
		HZInterstitialAd.Fetch (); 
		Evravex_Ads.RemoveBanner ();
		Game_Start_Banners ();
	}
	void Update()
	{
		// Failure is checked first, so if both flags are set in the same frame, completion is
		// handled on the next frame.
		if (failed) 
		{
			failed_panel.SetActive (true);
			Time.timeScale = 0.01f;
			Failed_Banners ();
			failed = false;
		}
		else if (complete) 
		{
			complete_panel.SetActive (true);
			Time.timeScale = 0.01f;
			Unlocking ();
			Complete_Banners ();
			complete = false;
		}
	}
	public void Pause()
	{
		Time.timeScale = 0.01f;
		Pause_Banners ();
	}
	public void Resume()
	{
		Game_Start_Banners ();
		Time.timeScale = 1;
	}
	public void Restart()
	{
		// Level_Manager.level is static and unchanged, so scene 1 reloads the same level.
		SceneManager.LoadSceneAsync (1);
	}
	public void Next()
	{
		nextcheck = 1;
		SceneManager.LoadSceneAsync (0);
	}
	public void Menu()
	{
		SceneManager.LoadScene (0);
	}
	public void Instructions()
	{
		instructions.SetActive (false);
	}
	void Unlocking()
	{
		// Keeps the highest value; for example, completing level 2 stores max(old, 3), so
		// replaying an earlier level never lowers it.
		PlayerPrefs.SetInt ("Unlocking", Mathf.Max (PlayerPrefs.GetInt ("Unlocking"), Level_Manager.level+1));
	}
	void Failed_Banners()
	{
		
		if (Advertisement.IsReady ()) 
		{
			Advertisement.Show ();
		}
		else if (HZInterstitialAd.IsAvailable ()) 
		{
			HZInterstitialAd.Show ();
		}
		else if (admob.Admob.Instance ().isInterstitialReady ()) 
		{
			admob.Admob.Instance ().showInterstitial ();
			// Loads the next interstitial right after one is shown so a later check can find one
			// ready.
			admob.Admob.Instance ().loadInterstitial ();
		}
		else 
		{
			HZInterstitialAd.Show ();
		}
		admob.Admob.Instance ().removeNativeBanner ("defaultNativeBanner");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");
	}
	void Complete_Banners()
	{
		// Heyzap is tried before Unity Ads here, the reverse of the order in Failed_Banners.
		if (HZInterstitialAd.IsAvailable ()) 
		{
			HZInterstitialAd.Show ();
		}
		else if (Advertisement.IsReady ()) 
		{
			Advertisement.Show ();
		}
		else 
		{
			admob.Admob.Instance ().showInterstitial ();
			admob.Admob.Instance ().loadInterstitial ();
		}
		admob.Admob.Instance ().removeNativeBanner ("defaultNativeBanner");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");
	}
	void Pause_Banners()
	{
		if (Advertisement.IsReady ()) 
		{
			Advertisement.Show ();
		}
		if (Advertisement.IsReady ()) 
		{
			Advertisement.Show ();
		}
		else if (admob.Admob.Instance ().isInterstitialReady ()) 
		{
			admob.Admob.Instance ().showInterstitial ();
			admob.Admob.Instance ().loadInterstitial ();
		}
		else 
		{
			HZInterstitialAd.Show ();
		}
		admob.Admob.Instance ().removeNativeBanner ("defaultNativeBanner");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");
	}
	void Game_Start_Banners()
	{
		admob.Admob.Instance ().removeNativeBanner ("defaultNativeBanner");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		// Uses the standard Banner size, whereas the other routines show a SmartBanner.
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");
	}
}
