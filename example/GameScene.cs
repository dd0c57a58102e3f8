// The "Game_SceneParis" scene: the road, the player's car, the traffic, the HUD and the run's panels.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void Game() {
			GameObject ui = Obj("UI Root");
			MissionsGame(ui);
			ServicesGame(ui);
		}
	}
}
