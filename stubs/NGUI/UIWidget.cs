// Stand-in for NGUI's UIWidget, the base of the drawn widgets (label, sprite, texture): keeps the
// tint and the size that the screens and buttons give it.
using UnityEngine;

public class UIWidget : MonoBehaviour {

	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
}
