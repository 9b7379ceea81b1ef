// Stand-in for NGUI's button: the host calls OnPress as NGUI does on a touch.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public virtual void OnPress (bool isPressed) { }
}
