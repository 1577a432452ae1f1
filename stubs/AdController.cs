// Stand-in for the display-ad plug-in: no ad network; it keeps the section and counts the loads.
using UnityEngine;

public static class AdController {

	public const int TYPE_DISPLAY = 1;
	public static string sectionId;
	public static int loads;

	public static void initAdWithSectionId (string id, int type) {
		sectionId = id;
	}

	public static void loadAd () {
		loads++;
		Debug.Log ("Ad " + loads + " loaded: " + sectionId);
	}
}
