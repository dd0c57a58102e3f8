// The "Garage" scene: the cars, their upgrades, wheels, paint and stickers, and the shop screens.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void Garage() {
			GameObject ui = Obj("UI Root");
			ServicesGarage(ui);
		}
	}
}
