// The engine's part: builds the garage scene, runs its frames, presses its buttons.
using System;
using UnityEngine;

public class Program
{
	static void Main (string[] args) {
		// Rotation and orientation go into the Java stub's statics before the scene is built,
		// because its calls answer from these.
		AndroidJavaObject.rotation = int.Parse(args[1]);
		AndroidJavaObject.orientation = int.Parse(args[2]);
		// The five arguments are loadtype, rotation, orientation, offer points and car id, all
		// integers; fewer than five throw IndexOutOfRangeException.
		int loadtype = int.Parse(args[0]);
		Garage(loadtype);
		// At 0.5 s a frame, ten seconds is twenty frames.
		Engine.Run(10f);
		TapjoyAndroid.completeOffer(int.Parse(args[3]));
		GameObject.Find("freecoins").GetComponent<freecoins>().OnPress(true);
		GameObject.Find("raceb").GetComponent<selectcar>().carid = int.Parse(args[4]);
		GameObject.Find("buyb").GetComponent<buycar>().OnPress(true);
		Console.WriteLine("coins: " + world.coins + ", raceb shown: " + GameObject.Find("raceb").renderer.enabled
			+ ", notenough shown: " + GameObject.Find("notenough").renderer.enabled);
		// Clearing the scene while PlayerPrefs keep the coins and bought cars lets the rebuilt
		// garage's first frame show which buy markers stay.
		Engine.LoadScene();
		Garage(loadtype);
		Engine.Frame();
		for (int car = 2; car <= 5; car++)
			if (GameObject.Find("buy" + car) != null)
				Console.WriteLine("left: buy" + car);
	}

	public static void Garage (int loadtype) {
		new GameObject("ads").AddComponent<advertisement>().loadtype = loadtype;
		for (int car = 2; car <= 5; car++) {
			new GameObject("buy" + car);
			new GameObject("prize" + car).AddComponent<tk2dTextMesh>();
		}
		new GameObject("raceb").AddComponent<selectcar>().renderer.enabled = false;
		new GameObject("buyb").AddComponent<buycar>();
		new GameObject("notenough").renderer.enabled = false;
		new GameObject("nefreecoins").renderer.enabled = false;
		new GameObject("freecoins").AddComponent<freecoins>();
	}
}
