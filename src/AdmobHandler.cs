using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads and shows the menu's interstitial ad through the Google Mobile Ads plug-in.
/// </summary>
public class AdmobHandler : MonoBehaviour {
	public static AdmobHandler admob;
	public string interstitialId;
	public InterstitialAd interstitial;
	// Set in Awake, so it is there before MenuGame's Start.
	void Awake () {
		admob = this;
	}
	public void RequestInterstitial(){
		interstitial = new InterstitialAd(interstitialId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}
	public void ShowInterstitial(){
		if(interstitial.IsLoaded()){
			interstitial.Show();
		}
	}
}
