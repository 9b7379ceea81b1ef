/*
 * NGUI button that buys the car chosen on the "raceb" selectcar component. Start prices cars 2–5,
 * leaving slots 0 and 1 at 0. It removes the "buy" objects of cars already owned and writes the
 * remaining prices into "prize" text meshes.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button")]
public class buycar : UIButtonColor 
{

	  private int[] prizes=new int[6];
	void Start () {
		prizes[2]=1000;
				prizes[3]=2500;
				prizes[4]=5000;
				prizes[5]=7500;
	// Length-1 is 5, so cars 2 to 5 are checked.
	for(int car=2;car<=prizes.Length-1;car++)
				if(PlayerPrefs.GetInt("car"+car)==1)
					 Destroy (GameObject.Find("buy"+car));
				else
					{
				Debug.Log ("change prize to "+car+" "+prizes[car]);
				GameObject.Find ("prize"+car).GetComponent<tk2dTextMesh> ().text=prizes[car].ToString();
				GameObject.Find ("prize"+car).GetComponent<tk2dTextMesh> ().Commit ();
					}
			

	}

	public override void  OnPress (bool isPressed)
	{
		Debug.Log("onpress");
		if(isPressed && renderer.enabled==true)
		{
		// Coins must reach the price, so exactly 1000 coins buy a 1000 car.
		if(world.coins>=prizes[GameObject.Find ("raceb").GetComponent<selectcar>().carid])
		{
	 		
				// For example, 3000 coins buying car 3 (2500) leaves 500.
				world.coins-=prizes[GameObject.Find ("raceb").GetComponent<selectcar>().carid];
		

				// Start reads this same "car"+id key on later runs to hide the purchased car's buy
				// object.
				PlayerPrefs.SetInt("car"+GameObject.Find ("raceb").GetComponent<selectcar>().carid,1);		
				GameObject.Find ("raceb").renderer.enabled=true;
				GameObject.Find ("buyb").SetActive(false);
				Destroy (GameObject.Find("buy"+GameObject.Find ("raceb").GetComponent<selectcar>().carid));
		}
		else
			{
					GameObject.Find ("notenough").renderer.enabled=true;
					GameObject.Find ("nefreecoins").renderer.enabled=true;
			}
		}
	}
}
