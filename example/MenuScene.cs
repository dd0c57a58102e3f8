// The "Menu" scene: the title, its popups, the free-run maps, settings and the shop.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void Menu() {
			GameObject ui = Obj("UI Root");
			GameObject missions = MissionsMenu(ui);
			ServicesMenu(ui);
		}
	}
}
