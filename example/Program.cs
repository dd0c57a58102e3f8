// The start: the host's part that the Unity engine plays on a device. It registers the game's scenes
// and prefabs (Scenes.cs), opens a scene, then reads a player's input as commands, one a line, runs
// the frames and prints what it is asked and what the scripts log.
using System;
using System.Globalization;
using UnityEngine;

namespace Example {
	public static class Program {
		public static int Main(string[] args) {
			string scene = "Menu", prefs = "game.prefs";
			for (int i = 0; i < args.Length; i++) {
				if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
				else if (args[i] == "--seed" && i + 1 < args.Length) UnityEngine.Random.InitState(int.Parse(args[++i]));
				else scene = args[i];
			}
			Host.Start(scene, prefs);
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) {
				try { Host.Do(line); }
				catch (Exception e) { Console.WriteLine("error: " + e.GetBaseException().Message); }
			}
			PlayerPrefs.Save();
			return 0;
		}
	}

	/// <summary>Runs the player's commands on the engine's stand-in.</summary>
	public static class Host {
		public static void Start(string scene, string prefsFile) {
			Engine.Reset();
			// the plug-ins start anew with the program
			AndroidMessage.open.Clear();
			AdColony.Reset(); UnityEngine.Advertisements.Advertisement.Reset(); FB.Reset(); GooglePlayGames.PlayGamesPlatform.Reset();
			PlayerPrefs.UseFile(prefsFile);
			Scenes.Register();
			Do("load " + scene);
		}

		static void Say(string s) { Engine.Output(s); }

		static GameObject Named(string name) {
			GameObject go = GameObject.Find(name);
			if (go == null) throw new ArgumentException("no active object " + name);
			return go;
		}

		static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		public static void Do(string line) {
			string[] w = line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) return;
			int loads = Engine.LevelsLoaded;
			switch (w[0]) {
			case "load": Engine.LoadScene(w[1]); break;
			case "click": Click(Named(w[1])); break;
			case "hold": Hold(Named(w[1]), w.Length > 2 ? int.Parse(w[2]) : 1); break;
			case "tilt": Input.Tilt(Num(w[1])); break;
			case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); Engine.Frame(); break;
			case "select": Named(w[1]).GetComponent<UIPopupList>().value = w[2]; Engine.Frame(); break;
			case "toggle": Named(w[1]).GetComponent<UIToggle>().value = w[2] == "on"; Engine.Frame(); break;
			case "drag": Drag(Named(w[1]), Num(w[2])); break;
			case "frames": Engine.Frames(int.Parse(w[1])); break;
			case "show": Show(w[1]); break;
			case "pref": Pref(w[1] == "enc" ? w[2] : line.Trim().Substring(5).Trim(), w[1] == "enc"); break;
			case "dialogs":
				foreach (AndroidMessage d in AndroidMessage.open) Say("dialog \"" + d.title + "\": " + d.message);
				if (AndroidMessage.open.Count == 0) Say("no dialog");
				break;
			case "close": if (!AndroidMessage.CloseNewest()) Say("no dialog"); Engine.Frame(); break;
			case "answer": Answer(w[1], w.Length > 2 ? w[2] : ""); Engine.Frame(); break;
			case "quit": Engine.QuitRequested = true; break;
			default: throw new ArgumentException("unknown command " + w[0]);
			}
			if (Engine.LevelsLoaded == loads) return;
			// a player taps the new scene only once it has started
			while (Engine.LevelsLoaded != loads) { loads = Engine.LevelsLoaded; Engine.Frame(); }
			Say("scene " + Application.loadedLevelName);
		}

		/// <summary>NGUI's click: OnClick to the object, where its collider, if it has one, is enabled; the
		/// player's next tap comes two frames later at the earliest.</summary>
		public static void Click(GameObject go) {
			Collider c = go.GetComponent<Collider>();
			if (c != null && !c.enabled) { Say(go.name + " does not take clicks"); return; }
			go.SendMessage("OnClick");
			Engine.Frames(2);
		}

		/// <summary>The button kept pressed for n frames, then let go.</summary>
		static void Hold(GameObject go, int frames) {
			go.SendMessage("OnPress", true);
			Engine.Frames(frames);
			go.SendMessage("OnPress", false);
			Engine.Frame();
		}

		/// <summary>A finger put on the object (from the centre of the screen), moved by dx pixels, then lifted.</summary>
		static void Drag(GameObject go, float dx) {
			float x = Screen.width / 2f, y = Screen.height / 2f;
			Input.Pointer(x, y, true); Engine.Frame();
			Input.Pointer(x + dx, y, true); Engine.Frame();
			Input.Pointer(x + dx, y, false); Engine.Frame();
		}

		/// <summary>A service's answer, which no player can give: the stand-ins' entry points.</summary>
		static void Answer(string service, string text) {
			switch (service) {
			case "google": GooglePlayConnection.instance.FinishConnect(text == "yes"); break;
			case "facebook": SPFacebook.instance.FinishLogin(text == "yes"); break;
			case "fbdialog": FB.FinishDialog(text); break;
			case "message": GoogleCloudMessageService.instance.ReceiveMessage(text); break;
			case "store": AndroidInAppPurchaseManager.instance.FinishSetup(text == "yes"); break;
			case "adcolony":
				if (text == "ready") AdColony.FinishLoading(AdColonyManager.idZone1);
				else AdColony.FinishVideo(text == "finished");
				break;
			case "unityads": UnityEngine.Advertisements.Advertisement.FinishLoading(); break;
			case "admob": AndroidAdMobController.instance.FinishInterstitialLoad(); break;
			default: throw new ArgumentException("unknown service " + service);
			}
		}

		static void Show(string name) {
			GameObject go = Engine.FindAny(name);
			if (go == null) { Say(name + ": none"); return; }
			string s = name + ": " + (go.activeInHierarchy ? "active" : "inactive");
			UILabel label = go.GetComponent<UILabel>();
			if (label != null) s += ", text \"" + label.text + "\"";
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite != null) s += ", sprite " + sprite.spriteName + (sprite.enabled ? "" : " (hidden)");
			UISlider slider = go.GetComponent<UISlider>();
			if (slider != null) s += ", value " + slider.value.ToString("0.##", CultureInfo.InvariantCulture);
			UIToggle toggle = go.GetComponent<UIToggle>();
			if (toggle != null) s += ", " + (toggle.value ? "on" : "off");
			UIPopupList popup = go.GetComponent<UIPopupList>();
			if (popup != null) s += ", value " + popup.value;
			Collider c = go.GetComponent<Collider>();
			if (c != null) s += c.enabled ? ", enabled" : ", disabled";
			s += ", at " + go.transform.position;
			Say(s);
		}

		static void Pref(string key, bool encrypted) {
			if (encrypted) { Say(key + " = " + (EncryptedPlayerPrefs.HasKey(key) ? EncryptedPlayerPrefs.GetInt(key).ToString() : "none")); return; }
			if (!PlayerPrefs.HasKey(key)) Say(key + " = none");
			else if (PlayerPrefs.GetString(key, null) != null) Say(key + " = \"" + PlayerPrefs.GetString(key) + "\"");
			else if (PlayerPrefs.GetInt(key, int.MinValue) != int.MinValue) Say(key + " = " + PlayerPrefs.GetInt(key));
			else Say(key + " = " + PlayerPrefs.GetFloat(key).ToString(CultureInfo.InvariantCulture));
		}
	}
}
