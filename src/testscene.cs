/*
 * Draws three Unity immediate-mode buttons from OnGUI, and each click sends ad requests: AdMob
 * banner load plus banner and interstitial display, AdMob interstitial load, or AdController
 * initialization and load.
 */
using UnityEngine;
public class testscene : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	void OnGUI(){
		// Buttons stack at y 50, 150 and 250, each 100 pixels square.
		if(GUI.Button(new Rect(50,50,100,100), "Banner Ad"))
		{	
			AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Banner,AdmobAd.AdLayout.Bottom);
			AdmobAd.Instance().ShowBannerAd();
			AdmobAd.Instance().ShowInterstitialAd();
		}
		if(GUI.Button(new Rect(50,150,100,100), "Instertitial Ad"))
		{
			AdmobAd.Instance().LoadInterstitialAd(false);
		}
		if(GUI.Button(new Rect(50,250,100,100), "Leatbold Ad"))
		{
			AdController.initAdWithSectionId("YOUR_SECTION_ID",AdController.TYPE_DISPLAY);
			AdController.loadAd();
		}
	}
}
