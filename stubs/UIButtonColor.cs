// Stand-in for NGUI's UIButtonColor: only the OnPress that the buttons override. The host (the
// example or a test) calls OnPress as NGUI does when a button is touched.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public virtual void OnPress (bool isPressed) { }
}
