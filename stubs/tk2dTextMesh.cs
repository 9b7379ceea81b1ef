// Stand-in for 2D Toolkit's tk2dTextMesh: a label's text, and Commit, which logs what it shows.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;

	public void Commit () {
		Debug.Log(gameObject.name + " shows " + text);
	}
}
