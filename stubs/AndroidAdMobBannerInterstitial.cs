// Stand-in for the AdMob banner plug-in: no ad is served; it records that a banner was asked for.
using UnityEngine;

public class AndroidAdMobBannerInterstitial : MonoBehaviour {
	public bool bannerShown;
	public void ShowBanner () { bannerShown = true; }
}
