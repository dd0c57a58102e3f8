// The prefabs that Resources.Load names (gaps.md section 5), built from the game's classes.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void RegisterPrefabs() {
		}
	}
}
