// Drives the example host as a player would, on a fresh save, and keeps what the run prints.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests {
	public class Play {
		public readonly List<string> Out = new List<string>();

		/// <summary>Opens the scene on empty saves, with the given saves set first.</summary>
		public Play(string scene, params (string key, object value)[] prefs) {
			Engine.Output = Out.Add;
			// the game's own static state, as a new program starts it
			AdMob.isInit = false;
			typeof(AdMob).GetField("frequenceCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
			typeof(ShopManager).GetField("_isInit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			string file = Path.Combine(Path.GetTempPath(), "game-test-" + System.Guid.NewGuid().ToString("N") + ".prefs");
			PlayerPrefs.UseFile(file);
			foreach (var p in prefs) {
				if (p.value is int) PlayerPrefs.SetInt(p.key, (int)p.value);
				else if (p.value is float) PlayerPrefs.SetFloat(p.key, (float)p.value);
				else PlayerPrefs.SetString(p.key, (string)p.value);
			}
			PlayerPrefs.Save();
			UnityEngine.Random.InitState(1);
			Host.Start(scene, file);
			File.Delete(file);
		}

		/// <summary>Runs the player's commands, one a line.</summary>
		public Play Do(params string[] lines) { foreach (string l in lines) Host.Do(l); return this; }

		public bool Said(string part) { return Out.Exists(l => l.Contains(part)); }

		public static GameObject Get(string name) { return Engine.FindAny(name); }
		public static T Get<T>(string name) { return Engine.FindAny(name).GetComponent<T>(); }
	}
}
