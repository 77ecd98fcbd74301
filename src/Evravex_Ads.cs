/// <summary>
/// Removes the AdMob banner named defaultBanner through the plugin's shared instance.
/// </summary>
public static class Evravex_Ads
{
	public static void RemoveBanner ()
	{
		admob.Admob.Instance ().removeBanner ("defaultBanner");
	}
}
