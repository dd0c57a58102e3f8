// The missions' parts of the scenes: the map and mission choice in "Menu" (the panel that
// NGUIManager.missionsNGUI shows), the mission manager and the rival in the game scene, and the
// rival's prefabs "Ennemi/M5"…"Ennemi/M50".
using System;
using I2.Loc;
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		public static void RegisterMissions() {
			foreach (int n in new[] { 5, 10, 15, 20, 25, 30, 35, 40, 45, 46, 50 })
				Engine.RegisterPrefab("Ennemi/M" + n, () => Ennemi("M" + n));
		}

		// The rival's car: a kinematic body with its three traffic detectors, ahead, right, left.
		static GameObject Ennemi(string name) {
			GameObject car = Obj(name);
			Add<Rigidbody>(car, r => { r.isKinematic = true; r.useGravity = false; });
			Add<EsquiveIAD>(Box("EsquiveIAD", car, new Vector3(0, 0, 8), new Vector3(2, 2, 10)));
			Add<EsquiveIACD>(Box("EsquiveIACD", car, new Vector3(2.5f, 0, 0), new Vector3(2, 2, 8)));
			Add<EsquiveIACG>(Box("EsquiveIACG", car, new Vector3(-2.5f, 0, 0), new Vector3(2, 2, 8)));
			return car;
		}

		// ---- "Menu"

		static GameObject MissionsMenu(GameObject ui) {
			GameObject panel = Obj("MissionsNGUI", ui, null, false);
			Add<ChangeLabelMissi>(panel);
			// an open mission's button shows the loading panel while its game loads
			GameObject loading = Obj("PanelLoading", ui, null, false);
			Label("LabelLoading", loading, "Loading...");
			for (int i = 1; i <= 10; i++) {
				int n = i;
				// the ten buttons share the atlas' sprites
				GameObject m = Button("Mission" + n, panel, "Mission");
				m.GetComponent<UIButton>().disabledSprite = "MissionLock";
				Add<ActiveOrLockM>(m, a => { a.uiTarget = m.GetComponent<UISprite>(); a.target = loading; });
				Add<MissionClickReceiver>(m, r => r.missionType = (MissionType)n);
				GameObject number = Label("Mis" + n, m).gameObject;
				Add<Localize>(number, l => l.Term = "Miss" + n);
				Add<ChangeLabelMisNumber>(number);
				GameObject text = Label("DescriptionMission" + n, m).gameObject;
				text.tag = "DescriptMission";
				Add<Localize>(text, l => l.Term = "M" + n);
				Add<AppearsValidation>(Add<UISprite>(Obj("Validation" + n, m), s => { s.spriteName = "valide"; s.enabled = false; }).gameObject,
					v => v.missionSelect = (MissionSelect)(n - 1));
			}
			GameObject back = Button("backToCarte", panel);
			Add<GUIClickEventReceiver>(back, g => g.clickType = ClickType.backToCarte);
			Add<UIButtonActivate>(back, a => { a.target = panel; a.state = false; });
			Add<GUIClickEventReceiver>(Button("backSelect", panel), g => g.clickType = ClickType.backSelect);
			// the mode choice's "Missions": the free-run maps then choose a mission's map
			Add<GUIClickEventReceiver>(Button("Missions", ui.transform.Find("PanelSelectMode").gameObject), g => g.clickType = ClickType.Missions);
			return panel;
		}

		// ---- "Game_SceneParis"

		static void MissionsGame(GameObject ui) {
			GUIManager gui = GameObject.FindWithTag("PanelGame").GetComponent<GUIManager>();
			Add<GUIClickEventReceiver>(Button("nextMission", gui.winPanel), g => g.clickType = ClickType.nextMission);

			// the rival: MissionManager switches it on in the rival missions, activateBoss by "mode"
			GameObject ia = Obj("PanelIaEnnemi", null, "PanelIaEnnemi");
			Add<MoveIaEnnemi>(ia, m => m.enabled = false);
			Add<activateBoss>(ia);

			// on in mission mode (ActivateMission reads MissionOnRoad)
			GameObject manage = Obj("MissionManage", null, "MissionManage");
			Add<ActivateMission>(manage);
			Add<MissionManager>(manage, m => m.enabled = false);
		}
	}
}
