// Stand-in for the AdMob ad plug-in's AdmobAd: no ad network can be reached here. It keeps what was
// loaded and prints what it would show; showing an ad that was never loaded says so.
using UnityEngine;
public class AdmobAd
{
	public enum BannerAdType
	{
		Banner
	}
	public enum AdLayout
	{
		Bottom
	}
	private static AdmobAd instance = new AdmobAd();
	private string banner;
	private bool isInterstitialLoaded;
	public static AdmobAd Instance()
	{
		return AdmobAd.instance;
	}
	public void LoadBannerAd(AdmobAd.BannerAdType type, AdmobAd.AdLayout layout)
	{
		this.banner = type + " at " + layout;
		Debug.Log("AdMob: banner loaded, " + this.banner);
	}
	public void ShowBannerAd()
	{
		Debug.Log((this.banner != null) ? ("AdMob: showing banner, " + this.banner) : "AdMob: no banner loaded");
	}
	public void LoadInterstitialAd(bool showWhenLoaded)
	{
		this.isInterstitialLoaded = true;
		Debug.Log("AdMob: interstitial loaded");
	}
	public void ShowInterstitialAd()
	{
		Debug.Log(this.isInterstitialLoaded ? "AdMob: showing interstitial" : "AdMob: no interstitial loaded");
		this.isInterstitialLoaded = false;
	}
}
