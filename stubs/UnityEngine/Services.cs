// Stand-in for the Unity engine's services: time, saves (PlayerPrefs), the application and its levels,
// the screen, input (pointer, keys, tilt), resources, the log, immediate-mode GUI, Social and the
// inspector attributes. The host sets the input and names the saves' file.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Time {
		/// <summary>Game time that one frame of the host lasts, before timeScale.</summary>
		public static float frameStep = 0.02f;
		public static float time, deltaTime, timeScale = 1, fixedDeltaTime = 0.02f;
		internal static float levelStart;
		public static int frameCount;
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float timeSinceLevelLoad { get { return time - levelStart; } }
		/// <summary>
		/// realtimeSinceStartup here is game time, so it follows timeScale, unlike Unity, where it
		/// counts real seconds.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
		internal static void Reset() { time = deltaTime = levelStart = 0; timeScale = 1; frameCount = 0; }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The saves, kept in memory and written to the file that the host names.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>Reads the saves of that file (none when it is missing); Save writes them back.</summary>
		public static void UseFile(string path) {
			file = path; values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				string key = Unescape(p[1]), v = Unescape(p[2]);
				values[key] = p[0] == "i" ? (object)int.Parse(v) : p[0] == "f" ? (object)float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : v;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

		public static void Save() {
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values) {
				string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
				lines.Add(kind + "\t" + Escape(kv.Key) + "\t" + Escape(v));
			}
			File.WriteAllLines(file, lines);
		}
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void SetInt(string key, int v) { values[key] = v; }
		public static void SetFloat(string key, float v) { values[key] = v; }
		public static void SetString(string key, string v) { values[key] = v ?? ""; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int d) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : d; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float d) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : d; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string d) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : d; }
	}

	public static class Application {
		public static string loadedLevelName = "";
		public static bool isLoadingLevel { get { return false; } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		/// <summary>
		/// Only logs the address, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("URL opened: " + url); }
		public static void Quit() { Debug.Log("Application quit"); Engine.QuitRequested = true; }
	}

	public static class Screen {
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	/// <summary>
	/// Fixed at true, unlike Unity, which reports whether the device has a gyroscope.
	/// </summary>
	public static class SystemInfo { public static bool supportsGyroscope = true; }

	public enum KeyCode { None, Escape, Return, Space }

	/// <summary>The device's gyroscope: the host's tilt gives its gravity and attitude.</summary>
	public class Gyroscope {
		public bool enabled;
		public Vector3 gravity = new Vector3(0, 0, -1);
		public Quaternion attitude = Quaternion.identity;
	}

	public static class Input {
		public static Vector3 mousePosition;
		static bool held, down, up;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly Gyroscope gyro = new Gyroscope();
		public static Vector3 acceleration { get { return gyro.gravity; } }
		/// <summary>
		/// Only button 0 is ever held here, unlike Unity, which also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButton(int b) { return b == 0 && held; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && down; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && up; }
		public static bool GetKeyDown(KeyCode k) { return keys.Contains(k); }

		// the host's side: what the player does before the next frame
		public static void PressKey(KeyCode k) { keys.Add(k); }
		public static void Pointer(float x, float y, bool pressed) {
			mousePosition = new Vector3(x, y, 0);
			if (pressed && !held) down = true;
			if (!pressed && held) up = true;
			held = pressed;
		}
		/// <summary>Sideways tilt of the device, -1 (left) to 1 (right): the x of gravity.</summary>
		public static void Tilt(float x) {
			x = Mathf.Clamp(x, -1, 1);
			gyro.gravity = new Vector3(x, 0, -Mathf.Sqrt(1 - x * x));
			gyro.attitude = Quaternion.Euler(0, 0, -(float)Math.Asin(x) * Mathf.Rad2Deg);
		}
		internal static void EndFrame() { down = up = false; keys.Clear(); }
		internal static void Reset() { EndFrame(); held = false; mousePosition = Vector3.zero; Tilt(0); gyro.enabled = false; }
	}

	public static class Resources {
		public static Object Load(string path) { return Engine.LoadPrefab(path); }
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
	}

	public static class Debug {
		public static void Log(object message) { Engine.Output(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// Warnings and errors are logged as plain messages here, unlike Unity, which marks their
		/// level.
		/// </summary>
		public static void LogWarning(object message) { Log(message); }
		public static void LogError(object message) { Log(message); }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class Event {
		/// <summary>GUI coordinates: pixels from the top left.</summary>
		public Vector2 mousePosition { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }
		public static Event current { get { return new Event(); } }
	}

	/// <summary>Immediate-mode GUI: nothing is drawn; a repeat button answers while the pointer is held on it.</summary>
	public static class GUI {
		public static bool RepeatButton(Rect r, Texture image) { return Input.GetMouseButton(0) && r.Contains(Event.current.mousePosition); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) { }
	}

	public static class Social {
		public static ISocialPlatform Active { get; set; }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	/// <summary>
	/// RequireComponent ignores its type here, unlike Unity, which adds the named component when
	/// this one is added.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
}

namespace UnityEngine.SocialPlatforms {
	/// <summary>A social platform (Google Play's stand-in is one).</summary>
	public interface ISocialPlatform { }
}
