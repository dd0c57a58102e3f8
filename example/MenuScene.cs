// The "Menu" scene.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void Menu() {
		}
	}
}
