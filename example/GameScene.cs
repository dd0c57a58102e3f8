// The "Game_SceneParis" scene.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void Game() {
		}
	}
}
