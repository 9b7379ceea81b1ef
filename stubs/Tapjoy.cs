// Stand-in for Tapjoy: the points its server keeps; completeOffer is an offer completed.
using System;
using UnityEngine;

public class TapjoyAndroid
{
	public static int points;

	/// <summary>
	/// Fires the points event inside this call; real Tapjoy answers later, after asking its server.
	/// </summary>
	public static void init (string appId, string secretKey, bool debug) { }

	public static void getTapPoints () {
		if (TapjoyAndroidManager.getUpdatePointsEvent != null)
			TapjoyAndroidManager.getUpdatePointsEvent(points);
	}

	public static void spendTapPoints (int amount) {
		points -= amount;
	}

	public static void showOffersWithCurrencyId (string currencyId, bool selector) {
		Debug.Log("Tapjoy: offer wall shown");
	}

	public static void completeOffer (int earned) {
		points += earned;
		if (TapjoyAndroidManager.earnedTapPointsEvent != null)
			TapjoyAndroidManager.earnedTapPointsEvent(earned.ToString());
	}
}

public class TapjoyAndroidManager
{
	public static Action<int> getUpdatePointsEvent;
	public static Action displayAdResponseSucceededEvent;
	public static Action<string> earnedTapPointsEvent;
}
