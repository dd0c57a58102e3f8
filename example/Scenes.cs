// The scenes and prefabs that the Unity editor would hold, built from the game's real classes with
// the names, tags, layers and inspector values that the scripts read. Art is a blank placeholder.
using System;
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		public static void Register() {
			Engine.RegisterScene("Menu", Menu);
			Engine.RegisterScene("Garage", Garage);
			Engine.RegisterScene("Game_SceneParis", Game);
			RegisterPrefabs();
			RegisterMenuPrefabs();
			RegisterMissions();
		}

		// ---- small builders shared by the scenes

		public static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true) {
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent.transform, false);
			if (tag != null) go.tag = tag;
			if (!active) go.SetActive(false);
			return go;
		}

		public static T Add<T>(GameObject go, Action<T> set = null) where T : Component {
			T c = go.AddComponent<T>();
			if (set != null) set(c);
			return c;
		}

		public static UILabel Label(string name, GameObject parent, string text = "") {
			return Add<UILabel>(Obj(name, parent), l => l.text = text);
		}

		/// <summary>AdMob's start (InitAdMob) with its five banner ids; a later start counts as an interstitial attempt.</summary>
		public static void AdMobStart() {
			Add<InitAdMob>(Obj("AdMob"), a => {
				a.multipleBanners = true;
				a.idBannerGarage = "YOUR_ADMOB_BANNER_ID_GARAGE"; a.idBannerMissions = "YOUR_ADMOB_BANNER_ID_MISSIONS";
				a.idBannerSens = "YOUR_ADMOB_BANNER_ID_SENS"; a.idBannerEndTop = "YOUR_ADMOB_BANNER_ID_ENDTOP"; a.idBannerEndBot = "YOUR_ADMOB_BANNER_ID_ENDBOT";
			});
		}

		/// <summary>An NGUI button: a collider that takes the clicks, a sprite and UIButton.</summary>
		public static GameObject Button(string name, GameObject parent, string sprite = null, bool active = true) {
			GameObject go = Obj(name, parent, null, active);
			Add<BoxCollider>(go);
			Add<UISprite>(go, s => s.spriteName = sprite ?? name);
			Add<UIButton>(go, b => b.normalSprite = sprite ?? name);
			return go;
		}
	}
}
