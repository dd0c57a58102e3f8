/*
 * Runs missions from the menu with a car that the tests build and keep across loads. They drive it
 * with tilt and accelerate or brake holds, then check the win panel, mission and map prefs and the
 * rival. Menu opens the scene, adds the car, then reloads the menu so that the menu starts with
 * it. Run picks a map and a mission and steps 160 frames for the run to start. The tests cover
 * choosing, winning and unlocking missions, timed goals, the rival's race and lane changes, and
 * runs where no mission applies.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests {
	public class MissionTests {
		// The car that the garage's ValidateSelection carries into the menu (tag savePlayerCar, kept
		// across loads, its Car off), with the stats that the run reads from it.
		static void CarriedCar() {
			GameObject car = new GameObject("savePlayerCar") { tag = "savePlayerCar" };
			Car c = car.AddComponent<Car>();
			c.nameItem = "test car";
			// Each stat array holds a single level, so level 0 uses these values.
			c.lvlFirstAcceleration = new[] { 8f }; c.lvlSecAcceleration = new[] { 6f }; c.lvlBracking = new[] { 30f };
			c.lvlDirection = new[] { 1f }; c.lvlSpeed = new[] { 250f };
			c.enabled = false;
			car.AddComponent<PlayerController>();
			car.AddComponent<CarAudio>().enabled = false;
			Object.DontDestroyOnLoad(car);
		}

		// The menu, entered with the garage's car, on a save holding these prefs.
		static Play Menu(params (string, object)[] prefs) {
			Play p = new Play("Menu", prefs);
			CarriedCar();
			// The reload comes after the car is added, so the menu finds it on start.
			return p.Do("load Menu");
		}

		// A mission started from the menu: map, then mission.
		static Play Run(string map, int mission, params (string, object)[] prefs) {
			return Menu(prefs).Do("click Play", "click Missions", "click " + map, "click Mission" + mission, "frames 160");
		}

		// Paris and A4 have traffic both ways (lanes at ±1.5 and ±4.5): the car goes from its lane to
		// the line between the ways, where it passes beside both
		static readonly string[] MidRoad = { "tilt -1", "hold accel 66", "tilt 0" };

		static bool Shown(string name) { return Play.Get(name).activeInHierarchy; }
		static bool Won() { return GUIManager.instance.winPanel.activeInHierarchy; }

		[Fact]
		public void ChooseAMapAndAMission() {
			// Mission mode on Paris stores Paris as both the mission map and the selected map with
			// choixSens 2, where a free run stores 3; a new save locks A4 and Mission2.
			Play p = Menu().Do("click Play", "click Missions", "click bouton_A4", "click bouton_Paris");
			Assert.True(p.Said("bouton_A4 does not take clicks"));
			Assert.Equal("Paris", PlayerPrefs.GetString("choixCarteForMiss"));
			Assert.Equal("Paris", PlayerPrefs.GetString("CarteSelect"));
			Assert.Equal(2, PlayerPrefs.GetInt("choixSens"));
			p.Do("click Mission2");
			Assert.True(p.Said("Mission2 does not take clicks"));
			// an open mission's tap shows the loading panel (its sprite is the button's normal one)
			Play.Get("Mission1").SendMessage("OnClick");
			Assert.True(Play.Get("PanelLoading").activeSelf);
			p.Do("frames 1");
			// One frame after the tap, mission 1 is stored and the Paris scene loads.
			Assert.Equal(1, PlayerPrefs.GetInt("SelectedMission"));
			Assert.True(p.Said("scene Game_SceneParis"));
		}

		[Fact]
		public void WinAMissionThenGoOn() {
			Play p = Run("bouton_Paris", 1);
			Assert.Equal("M1", GUIManager.instance.objectifMis.text);
			Assert.True(GUIManager.instance.objectMOn.activeInHierarchy);
			Assert.False(Play.Get<MoveIaEnnemi>("PanelIaEnnemi").enabled);
			// On Paris mission 1 the rival panel is off. Holding accel 200 wins, storing Mis1_1,
			// player level 1 and next mission 2.
			p.Do("hold accel 200", "frames 2");
			Assert.True(Won());
			Assert.Equal(1, PlayerPrefs.GetInt("Mis1_1"));
			Assert.Equal(1, PlayerPrefs.GetInt("PlayerLevel"));
			Assert.Equal(2, PlayerPrefs.GetInt("SelectedMission"));
			p.Do("click nextMission", "frames 160");
			Assert.Equal("M2", GUIManager.instance.objectifMis.text);
			Assert.False(Won());
		}

		[Fact]
		public void MissionsUnlockOneByOneAndShowTheirMapsTerms() {
			// With Carte2 at 1 and A4 missions 1 and 2 won, A4 opens but PeriphSud doesn't.
			// Mission 3 is open, mission 4 shows MissionLock, and only won missions show their
			// check. A4's third texts use 13, as A4's fifth rival is M15 and Paris's tenth is M10.
			Play p = Menu(("Carte2", 1), ("Mis2_1", 1), ("Mis2_2", 1)).Do("click Play", "click Missions");
			Assert.True(Play.Get<BoxCollider>("bouton_A4").enabled);
			Assert.False(Play.Get<BoxCollider>("bouton_PeriphSud").enabled);
			p.Do("click bouton_A4");
			Assert.True(Play.Get<BoxCollider>("Mission3").enabled);
			Assert.False(Play.Get<BoxCollider>("Mission4").enabled);
			Assert.Equal("MissionLock", Play.Get<UISprite>("Mission4").spriteName);
			Assert.True(Play.Get<UISprite>("Validation2").enabled);
			Assert.False(Play.Get<UISprite>("Validation3").enabled);
			Assert.Equal("M13", Play.Get<UILabel>("DescriptionMission3").text);
			Assert.Equal("Miss13", Play.Get<UILabel>("Mis3").text);
			// backToCarte hides the missions screen, and backSelect returns to the mode choice.
			p.Do("click backToCarte");
			Assert.False(Shown("MissionsNGUI"));
			p.Do("click bouton_A4", "click backSelect");
			Assert.True(NGUIManager.instance.selectModeNGUI.activeInHierarchy);
			Assert.False(NGUIManager.instance.carteNGUI.activeInHierarchy);
		}

		[Fact]
		public void NoMissionRunsInAFreeRunOrOnALockedMap() {
			// MissionOnRoad 0 is a free run, with the mission manager off. With 1 but A4 chosen
			// and no Carte2, holding speed neither wins nor stores Mis2_1.
			Play p = Menu(("MissionOnRoad", 0), ("SelectedMission", 1), ("CarteSelect", "Paris"));
			p.Do("load Game_SceneParis", "frames 160", "hold accel 200");
			Assert.False(Play.Get<MissionManager>("MissionManage").enabled);
			Assert.False(Won());
			p = Menu(("MissionOnRoad", 1), ("SelectedMission", 1), ("CarteSelect", "A4"));
			p.Do("load Game_SceneParis", "frames 160", "hold accel 200");
			Assert.False(Won());
			Assert.False(PlayerPrefs.HasKey("Mis2_1"));
		}

		[Fact]
		public void ATimedGoalStartsOverWhenItsConditionBreaks() {
			// A4 mission 2: 140 km/h held for 10 s
			Play p = Run("bouton_A4", 2, ("Carte2", 1), ("Mis2_1", 1));
			// Braking breaks the held speed, so the 400 after it isn't enough on its own; the
			// further 200 completes the goal.
			p.Do(MidRoad).Do("hold accel 300", "hold freinage 150", "hold accel 400");
			Assert.False(Won());
			p.Do("hold accel 200");
			Assert.True(Won());
			Assert.Equal(1, PlayerPrefs.GetInt("Mis2_2"));
		}

		[Fact]
		public void TheRivalDrivesAheadAndIsBeatenWhenItFallsBehind() {
			// A4 mission 5 races the car of mission 15
			Play p = Run("bouton_A4", 5, ("Carte2", 1), ("Mis2_4", 1));
			Transform rival = Play.Get("M15(Clone)").transform;
			// The rival pulls ahead past z 60; it is beaten once its z falls to 0 or less.
			p.Do(MidRoad).Do("frames 150");
			Assert.True(rival.position.z > 60);
			Assert.False(Won());
			p.Do("hold accel 700");
			Assert.True(Won());
			Assert.True(rival.position.z <= 0);
			Assert.Equal(1, PlayerPrefs.GetInt("Mis2_5"));
			// After A4's fifth mission, nextMission loads the garage.
			Assert.Equal(6, PlayerPrefs.GetInt("SelectedMission"));
			p.Do("click nextMission");
			Assert.True(p.Said("scene Garage"));
		}

		[Fact]
		public void TheRivalChangesLaneAroundTraffic() {
			Play p = Run("bouton_Paris", 5, ("Mis1_4", 1));
			GameObject rival = Play.Get("M5(Clone)");
			Assert.Equal(-3.5f, rival.transform.position.x);
			GameObject truck = new GameObject("truck") { tag = "obstacle" };
			truck.AddComponent<BoxCollider>().size = new Vector3(2, 2, 4);
			truck.transform.position = rival.transform.position + new Vector3(0, 0, 8);
			p.Do("frames 20");
			// The rival starts at x -3.5, and an obstacle 8 ahead in its lane moves it one lane
			// out to -4.5.
			Assert.Equal(-4.5f, rival.transform.position.x);
			truck.transform.position = rival.transform.position + new Vector3(0, 0, 8);
			p.Do("frames 20");
			// from the edge lane, back to its neighbour
			Assert.Equal(-3.5f, rival.transform.position.x);
		}

		[Fact]
		public void WinningAMapsLastMissionOpensTheNextMap() {
			// Paris's tenth mission is its last. Winning it opens Carte2, resets SelectedMission
			// to 1 and sets player level 10, so A4's button is enabled in the missions screen.
			Play p = Run("bouton_Paris", 10, ("Mis1_9", 1));
			Assert.NotNull(Play.Get("M10(Clone)"));
			Assert.Equal(5.5f, Play.Get<MoveIaEnnemi>("PanelIaEnnemi").difficultyBoss); // a map's last rival falls back slower
			p.Do(MidRoad).Do("hold accel 900");
			Assert.True(Won());
			Assert.Equal(1, PlayerPrefs.GetInt("Carte2"));
			Assert.Equal(1, PlayerPrefs.GetInt("SelectedMission"));
			Assert.Equal(10, PlayerPrefs.GetInt("PlayerLevel"));
			p.Do("click nextMission", "load Menu", "click Play", "click Missions");
			Assert.True(Play.Get<BoxCollider>("bouton_A4").enabled);
		}
	}
}
