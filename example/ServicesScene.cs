// The online services' parts of the scenes: Google Play, Facebook, the update check and analytics.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void ServicesMenu(GameObject ui) {
		}

		static void ServicesGarage(GameObject ui) {
		}

		static void ServicesGame(GameObject ui) {
		}
	}
}
