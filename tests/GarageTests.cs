/*
 * xUnit tests drive the garage through the stub engine, one behaviour each. The constructor wipes
 * the shared scene, PlayerPrefs, the recorded ad calls and the Tapjoy points. Garage then sets the
 * simulated device, builds the scene and runs one frame, so Start methods fire. Engine.time is
 * never reset, so timings are counted from the frame Garage runs. Assertions read ad calls,
 * PlayerPrefs keys, renderer flags and what Find still returns.
 */
using UnityEngine;
using Xunit;

// One class: the tests share one scene, so they run one by one.
public class GarageTests
{
	/// <summary>
	/// One static instance serves every test, so its calls list must be cleared in the constructor.
	/// </summary>
	AdmobAd ads = AdmobAd.Instance();

	public GarageTests () {
		Engine.LoadScene();
		PlayerPrefs.DeleteAll();
		ads.calls.Clear();
		TapjoyAndroid.points = 0;
	}

	void Garage (int loadtype, int rotation, int orientation) {
		AndroidJavaObject.rotation = rotation;
		AndroidJavaObject.orientation = orientation;
		Program.Garage(loadtype);
		// Runs Start and the first Update, then moves the clock half a second.
		Engine.Frame();
	}

	void BuyCar3 (bool isPressed) {
		GameObject.Find("raceb").GetComponent<selectcar>().carid = 3;
		GameObject.Find("buyb").GetComponent<buycar>().OnPress(isPressed);
	}

	[Fact]
	public void Smart_banner_then_the_interstitial_two_seconds_later () {
		Garage(2, 0, 2);
		Engine.Run(1.5f);
		Assert.Equal(new[] { "Init YOUR_ADMOB_BANNER_AD_UNIT_ID", "LoadBannerAd SmartBanner TopLeft" }, ads.calls);
		// Frames ran at 0, 0.5, 1 and 1.5 s after Start. This one, at 2 s, is the first to add the
		// interstitial calls.
		Engine.Frame();
		Assert.Equal(new[] { "Init YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID", "LoadInterstitialAd" }, ads.calls.GetRange(2, 2));
	}

	[Theory]
	[InlineData(1, 0, 2, "LoadBannerAd Banner Bottom")]
	[InlineData(1, 0, 1, "LoadBannerAd FullBanner Bottom")]
	[InlineData(3, 0, 1, "DestroyBannerAd")]
	public void Banner_by_loadtype_and_device (int loadtype, int rotation, int orientation, string banner) {
		Garage(loadtype, rotation, orientation);
		Assert.Equal(new[] { "Init YOUR_ADMOB_BANNER_AD_UNIT_ID", banner }, ads.calls);
	}

	[Theory]
	[InlineData(1, 3)]
	[InlineData(2, 2)]
	public void Loadtype_0_removes_the_banner_again_8_seconds_later_where_portrait (int orientation, int calls) {
		Garage(0, 0, orientation);
		// This, with Garage's frame, runs frames at 0 through 7.5 s, so the next frame is at 8 s.
		Engine.Run(7.5f);
		Assert.Equal(2, ads.calls.Count);
		Engine.Frame();
		// Orientation 1 adds a third call at 8 s; orientation 2 adds none.
		Assert.Equal(calls, ads.calls.Count);
	}

	[Theory]
	[InlineData(0, 2, 2)]
	[InlineData(2, 2, 2)]
	[InlineData(1, 1, 2)]
	[InlineData(3, 1, 2)]
	[InlineData(0, 1, 0)]
	[InlineData(2, 1, 0)]
	[InlineData(1, 2, 0)]
	[InlineData(3, 2, 0)]
	public void Natural_orientation (int rotation, int orientation, int natural) {
		Garage(3, rotation, orientation);
		// Natural is 2 when rotation 0 or 2 meets orientation 2, or rotation 1 or 3 meets
		// orientation 1. Otherwise it is 0: for example, rotation 0 with orientation 1 gives 0.
		Assert.Equal(natural, GameObject.Find("ads").GetComponent<advertisement>().GetDeviceDefaultOrientation());
	}

	[Fact]
	public void Exactly_the_price_buys_the_selected_car () {
		// 2500 is exactly car 3's price, so the purchase leaves 0 coins.
		world.coins = 2500;
		Garage(3, 0, 2);
		BuyCar3(true);
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("car3"));
		Assert.True(GameObject.Find("raceb").renderer.enabled);
		Assert.Null(GameObject.Find("buyb"));
		Assert.Null(GameObject.Find("buy3"));
	}

	[Theory]
	[InlineData(2499, true, true)]
	[InlineData(9999, false, true)]
	[InlineData(9999, true, false)]
	public void One_coin_short_a_release_or_a_hidden_button_buys_nothing (int coins, bool isPressed, bool visible) {
		world.coins = coins;
		Garage(3, 0, 2);
		GameObject.Find("buyb").renderer.enabled = visible;
		BuyCar3(isPressed);
		Assert.Equal(coins, world.coins);
		Assert.Equal(0, PlayerPrefs.GetInt("car3"));
		// Both warnings show only for a press on a visible button, here the 2499-coin case.
		Assert.Equal(isPressed && visible, GameObject.Find("notenough").renderer.enabled && GameObject.Find("nefreecoins").renderer.enabled);
	}

	[Fact]
	public void An_owned_car_loses_its_marker_and_the_others_show_their_price () {
		PlayerPrefs.SetInt("car3", 1);
		Garage(3, 0, 2);
		string shown = "";
		for (int car = 2; car <= 5; car++)
			shown += (GameObject.Find("buy" + car) != null) + ":" + GameObject.Find("prize" + car).GetComponent<tk2dTextMesh>().text + " ";
		// Car 3 is owned, so buy3 is gone and its prize label stays empty, while cars 2, 4 and 5
		// show 1000, 5000 and 7500.
		Assert.Equal("True:1000 False: True:5000 True:7500 ", shown);
	}

	[Fact]
	public void Offer_wall_points_become_coins_once () {
		// Points earned before the scene exists become coins at its first frame: 100. Pressing
		// then adds the later 300 and empties the points, so the second press adds nothing.
		TapjoyAndroid.completeOffer(100);
		Garage(3, 0, 2);
		Assert.Equal(100, world.coins);
		TapjoyAndroid.completeOffer(300);
		freecoins button = GameObject.Find("freecoins").GetComponent<freecoins>();
		button.OnPress(true);
		Assert.Equal(400, world.coins);
		Assert.Equal(0, TapjoyAndroid.points);
		button.OnPress(true);
		Assert.Equal(400, world.coins);
	}

	[Theory]
	[InlineData(false, true, true)]
	[InlineData(true, false, true)]
	[InlineData(true, true, false)]
	public void A_deactivated_a_released_or_a_hidden_button_credits_nothing (bool active, bool isPressed, bool visible) {
		Garage(3, 0, 2);
		TapjoyAndroid.completeOffer(300);
		GameObject button = GameObject.Find("freecoins");
		button.renderer.enabled = visible;
		// Deactivating after Find keeps the handle but sends OnDisable to the components.
		button.SetActive(active);
		button.GetComponent<freecoins>().OnPress(isPressed);
		Assert.Equal(0, world.coins);
	}
}
