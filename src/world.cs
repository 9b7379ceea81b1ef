using UnityEngine;

public class world
{
	// The coins of the shop and free coins, kept in PlayerPrefs "coins" so that they last.
	public static int coins {
		get { return PlayerPrefs.GetInt("coins"); }
		set { PlayerPrefs.SetInt("coins", value); }
	}
}
