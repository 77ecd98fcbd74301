/*
 * Drives the menu scene. On load it resets time scale, shows a banner and, if
 * Game_Manager.nextcheck is 1, opens the level panel directly. Each frame it enables level buttons
 * up to the saved "Unlocking" count. Choosing a level stores it in Level_Manager.level, shows a
 * loading screen with a larger ad, tries an interstitial after 3 seconds and loads scene 1 after
 * 4.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using UnityEngine.SceneManagement;
using Heyzap;

public class Menu_Manager : MonoBehaviour {
	public GameObject menupanel, levelpanel, loading_screen;
	public Button[] levelbuttons;
	void Awake()
	{
		Time.timeScale = 1;
		Start_Banners ();
	}
	void Start () {
		if (Game_Manager.nextcheck == 1) 
		{
			menupanel.SetActive (false);
			levelpanel.SetActive (true);
			Game_Manager.nextcheck = 0;
		}
	}
	void Update () {
		// Runs every frame and only ever enables buttons, never disables them.
		Unlocking_Levels ();
	}
	public void Levels(int n)
	{
		Level_Manager.level = n;
		// The 4-second delay lets the 3-second interstitial attempt from Loading_Banners run
		// before the scene switches.
		Invoke ("Scene_Change", 4);
		Loading_Banners ();

	}
	public void Rate_Us()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.towtractor");
	}
	public void Privacy_Policy()
	{
		Application.OpenURL ("https://privacy.example/privacy-policy/");
	}
	void Unlocking_Levels()
	{
		// With "Unlocking" = 3, buttons 2, 1 and 0 become interactable and animated; a value of 0,
		// or no key, enables none.
		for (int a = PlayerPrefs.GetInt ("Unlocking"); a >= 1; a--) 
		{
			levelbuttons[a-1].interactable = true;
			levelbuttons [a - 1].GetComponent<Animator> ().enabled = true;
		}
	}
	void Scene_Change()
	{
		SceneManager.LoadSceneAsync(1);
	}
	public void Start_Banners()
	{
		admob.Admob.Instance ().removeNativeBanner ("defaultNativeBanner");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");
		admob.Admob.Instance ().loadInterstitial ();
	}
	public void Loading_Banners()
	{
		admob.Admob.Instance ().removeNativeBanner ("defaultNativeBanner");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");
		loading_screen.SetActive (true);
		Invoke ("Level_Selection_admob",3f);
	}
	public void Level_Banners()
	{
		admob.Admob.Instance ().removeNativeBanner ("defaultNativeBanner");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");
	}
	public void Level_Selection_admob()
	{
		if (admob.Admob.Instance ().isInterstitialReady ()) 
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
	}
}
