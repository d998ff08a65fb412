// Stand-in for the Leadbolt ad plug-in's AdController: no ad network can be reached here. It keeps
// the section and ad type that were set up and prints the ad that it would load.
using UnityEngine;
public class AdController
{
	public const string TYPE_AUDIO = "audio";
	public const string TYPE_DISPLAY = "display";
	private static string sectionId;
	private static string adType;
	public static void initAdWithSectionId(string sectionId, string adType)
	{
		AdController.sectionId = sectionId;
		AdController.adType = adType;
	}
	public static void loadAd()
	{
		Debug.Log("Leadbolt: " + AdController.adType + " ad loaded for section " + AdController.sectionId);
	}
	public static void loadAudioAd()
	{
		Debug.Log("Leadbolt: audio ad loaded for section " + AdController.sectionId);
	}
}
