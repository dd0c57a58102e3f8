// The missions' parts of the scenes: the map and mission choice in "Menu" (the panel that
// NGUIManager.missionsNGUI shows), the mission manager and the rival in the game scene.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static GameObject MissionsMenu(GameObject ui) {
			return Obj("MissionsNGUI", ui, null, false);
		}

		static void MissionsGame(GameObject ui) {
		}
	}
}
