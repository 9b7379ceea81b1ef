using UnityEngine;

public class world
{
	// One coin balance for the shop and free coins, kept in PlayerPrefs "coins" so that it lasts.
	public static int coins {
		get { return PlayerPrefs.GetInt("coins"); }
		set { PlayerPrefs.SetInt("coins", value); }
	}
}
