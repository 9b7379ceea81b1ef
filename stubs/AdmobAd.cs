// Stand-in for AdMob: it shows no ad, it keeps and logs what it is asked for.
using System.Collections.Generic;
using UnityEngine;

public class AdmobAd
{
	public enum BannerAdType { Banner, FullBanner, SmartBanner }
	public enum AdLayout { TopLeft, Bottom }

	static AdmobAd instance = new AdmobAd();
	public List<string> calls = new List<string>();

	public static AdmobAd Instance () {
		return instance;
	}

	public void Init (string adUnitId) {
		Ask("Init " + adUnitId);
	}

	public void LoadBannerAd (BannerAdType type, AdLayout layout, bool hide) {
		Ask("LoadBannerAd " + type + " " + layout);
	}

	public void DestroyBannerAd () {
		Ask("DestroyBannerAd");
	}

	public void LoadInterstitialAd () {
		Ask("LoadInterstitialAd");
	}

	void Ask (string call) {
		calls.Add(call);
		Debug.Log("AdMob at " + Engine.time + "s: " + call);
	}
}
