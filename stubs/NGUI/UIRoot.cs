// Stand-in for NGUI's UIRoot, the top of a UI tree: gives the height of the screen in UI units.
using UnityEngine;

public class UIRoot : MonoBehaviour {

	// The UI is laid out for a screen this many units high, whatever the device's pixel height.
	public int activeHeight = 720;
}
