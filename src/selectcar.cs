using UnityEngine;

// On the "raceb" (race) button: the id of the car selected in the garage.
public class selectcar : MonoBehaviour
{
	public int carid;
}
