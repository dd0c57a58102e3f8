// The "Game_SceneParis" scene: the road, the player's car, the traffic, the HUD and the run's panels.
using System;
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void Game() {
			// the car chosen in the garage comes with DontDestroyOnLoad; a scene opened directly gets one
			carried = GameObject.FindWithTag("savePlayerCar") ?? CarriedCar();
			GameObject ui = Obj("UI Root");
			// the screen's widgets are away from the road (their colliders take the clicks)
			ui.transform.position = new Vector3(0, 1000, 0);
			GamePanel(ui);
			Road();
			PlayerCar();
			GameObject cam = Obj("Main Camera", null, "MainCamera");
			cam.transform.position = new Vector3(0, 3.3f, 0);
			Add<Camera>(cam);
			Add<CameraFollow>(cam);
			Add<CameraStatick>(cam, c => c.target = cam.transform);
			MissionsGame(ui);
			ServicesGame(ui);
			// AdMob's banners (DataManager.saveResults) when the scene is opened directly
			if (!AdMob.isInit && UnityEngine.Object.FindObjectOfType<InitAdMob>() == null) AdMobStart();
		}

		// ---- the HUD and the panels: GameManager, DataManager and GUIManager on "PanelGame"

		static GameObject carried;

		static void GamePanel(GameObject ui) {
			GameObject panel = Obj("PanelGame", ui, "PanelGame");
			Add<GameManager>(panel);
			Add<DataManager>(panel, d => { d.scoreMult = 1; d.idLeaderboard = "LEADERBOARD_ID"; });
			GUIManager g = Add<GUIManager>(panel);

			GameObject hud = g.inGamePanel = Obj("PanelInGame", panel);
			g.inGameVitesse = Label("inGameVitesse", hud);
			g.inGameDistance = Label("inGameDistance", hud);
			g.inGameScore = Label("inGameScore", hud);
			Add<CalCulRealFPS>(Label("FPS", hud).gameObject);
			g.Combo = Obj("Combo", hud, null, false);
			g.multiplyCo = Label("multiplyCo", g.Combo);
			g.countGaMO = Obj("Countdown", hud, null, false);
			g.countdownL = Label("countdownL", g.countGaMO);
			g.bonusVoieOpposGameObj = Obj("BonusVoieOppo", hud, null, false);
			g.bonusVoieOppos = Label("bonusVoieOppos", g.bonusVoieOpposGameObj);
			g.bonusMaxViteGameObj = Obj("BonusMaxVit", hud, null, false);
			g.bonusMaxVite = Label("bonusMaxVite", g.bonusMaxViteGameObj);
			g.comptGameObj = Obj("CompteurBonus", hud, null, false);
			g.compteurBonus = Label("compteurBonus", g.comptGameObj);
			// the objective: its Localize (the term GUIManager sets) writes the UILabel on the same object
			g.objectMOn = Obj("ObjectifMission", panel, null, false);
			g.objectifMis = Add<UILabel>(g.objectMOn);
			Add<I2.Loc.Localize>(g.objectMOn);
			g.afficheDebloqCar = Obj("DebloqCar", panel, null, false);
			GameObject popups = Obj("FloatingBonus", hud, "bonusP");
			Add<AudioSource>(popups);
			Add<DriverFloatingBonus>(popups, d => {
				d.parent = popups.transform;
				d.spawnObjplus20 = Asset("plus20", () => {
					GameObject p = Obj("plus20");
					Add<UILabel>(p);
					Add<TweenPosition>(p, t => { t.from = Vector3.zero; t.to = new Vector3(0, 60, 0); });
					return p;
				});
			});
			Add<PressButtonAcc>(Tagged(Button("accel", hud), "accel"));
			Add<PressButtonFre>(Tagged(Button("freinage", hud), "freinage"));
			GameClick(Button("Pause", hud), ClickType.Pause);
			GameClick(Button("SwitchCam", hud), ClickType.SwitchCam);

			g.pausePanel = Obj("PanelPause", panel);
			GameClick(Button("Resume", g.pausePanel), ClickType.Resume);
			GameClick(Button("PauseRestart", g.pausePanel), ClickType.Restart);
			GameClick(Button("PauseMenu", g.pausePanel), ClickType.Menu);
			GameClick(Button("EndGame", g.pausePanel), ClickType.EndGame);

			GameObject end = g.endGamePanel = Obj("PanelEndGame", panel);
			g.endGametitlegameov = Label("endGametitlegameov", end);
			g.endGameScore = Label("endGameScore", end);
			g.endGameTime = Label("endGameTime", end);
			g.endGameBonus = Label("endGameBonus", end);
			g.endGameRecord = Label("endGameRecord", end);
			g.endGameTotal = Label("endGameTotal", end);
			g.bestrecord = Obj("BestRecord", end);
			GameClick(Button("Restart", end), ClickType.Restart);
			GameClick(Button("Menu", end), ClickType.Menu);
			GameClick(Button("Garage", end), ClickType.Garage);

			GameObject win = g.winPanel = Obj("PanelWin", panel, null, false);
			g.endGametitleWin = Label("endGametitleWin", win);
			g.endGameScoreW = Label("endGameScoreW", win);
			g.endGameTimeW = Label("endGameTimeW", win);
			g.endGameBonusW = Label("endGameBonusW", win);
			g.endGameRecordW = Label("endGameRecordW", win);
			g.endGameTotalW = Label("endGameTotalW", win);
		}

		static GameObject Tagged(GameObject go, string tag) { go.tag = tag; return go; }

		static void GameClick(GameObject button, ClickType type) {
			// the car that the buttons carry to the next scene (the carried one takes its place)
			Add<GUIClickEventReceiver>(button, r => { r.clickType = type; r.playerCar = carried; });
		}

		/// <summary>A prefab that an inspector field names (built once, outside the scene).</summary>
		static GameObject Asset(string name, Func<GameObject> build) {
			Engine.RegisterPrefab(name, build);
			return (GameObject)Resources.Load(name);
		}

		// ---- the road: the map's scenery, the traffic spawners per direction mode, the walls

		static void Road() {
			GameObject road = Obj("Road");
			Add<InfiniteObjectManager>(road);
			Add<InfiniteObjectGenerator>(road);
			GameObject scenery = Obj("Scenery", road, null, false);
			Func<string, SceneObject[]> map = n => new[] { Add<SceneObject>(Obj(n, scenery)) };
			Add<SelectionObstacleAndSceneObj>(road, s => {
				s.parisObj = map("Scenery_Paris"); s.a3Obj = map("Scenery_A3"); s.a14Obj = map("Scenery_A14");
				s.periphSudObj = map("Scenery_PeriphSud"); s.periphNordObj = map("Scenery_PeriphNord");
				s.obstacleObj = new[] { Add<ObstacleObject>(Obj("Obstacle", scenery)) };
			});
			Add<SetNbCarOnMap>(road, s => { s.setFirstLaneInfiniteSyste = 0.35f; s.setFirstLane = 7; s.setSecLane1S = 7; s.setSecLaneCS = 7; });

			// off until the direction mode (choixSens) turns the right ones on
			Add<implementationTestSecLane>(Obj("SecLane", road, "secLane"), s => s.enabled = false);
			Add<implementationTestFirstLane>(Obj("FirstLane", road, "firstlane"), s => s.enabled = false);
			Add<implementationTestSecLaneSC>(Obj("SecLaneSC", road, "secLaneSc"), s => s.enabled = false);

			// behind the player: the traffic goes back to its pool; past the road edge: the run ends
			Add<WallCollider>(Box("WallCollider", road, new Vector3(3, 0, -30), new Vector3(6, 4, 4)));
			Add<wallcollider1F>(Box("wallcollider1F", road, new Vector3(-3, 0, -30), new Vector3(6, 4, 4)));
			Add<OutOfBound>(Box("OutOfBoundL", road, new Vector3(-7, 0, 0), new Vector3(2.2f, 4, 1000)));
			Add<OutOfBound>(Box("OutOfBoundR", road, new Vector3(7, 0, 0), new Vector3(2.2f, 4, 1000)));
		}

		static GameObject Box(string name, GameObject parent, Vector3 position, Vector3 size) {
			GameObject go = Obj(name, parent);
			go.transform.position = position;
			Add<BoxCollider>(go, c => { c.size = size; c.isTrigger = true; });
			return go;
		}

		// ---- the player's car, on the second lane, facing the traffic that comes to it

		static void CarStats(Car car) {
			car.nameItem = "Car1";
			car.jaugeSound = 2;
			car.lvlFirstAcceleration = new[] { 4f, 5f, 6f, 7f, 8f };
			car.lvlSecAcceleration = new[] { 2f, 2.5f, 3f, 3.5f, 4f };
			car.lvlBracking = new[] { 30f, 35f, 40f, 45f, 50f };
			car.lvlDirection = new[] { 2f, 2.5f, 3f, 3.5f, 4f };
			car.lvlSpeed = new[] { 180f, 200f, 220f, 240f, 260f };
		}

		static void CarSound(GameObject go) {
			Add<CarAudio>(go, a => {
				a.MotSmallCrois = new AudioClip("MotSmallCrois", 2); a.MotMedCrois = new AudioClip("MotMedCrois", 2);
				a.MotBigCrois = new AudioClip("MotBigCrois", 2); a.skidClip = new AudioClip("skid", 1);
				a.crashClip = new AudioClip("crash", 1); a.crashClipFum = new AudioClip("crashFum", 1);
				a.soncrashGame = Asset("SonCrash", () => { GameObject s = Obj("SonCrash"); Add<AudioSource>(s); return s; });
			});
		}

		static void PlayerCar() {
			GameObject player = Obj("Player", null, "Player");
			player.layer = LayerMask.NameToLayer("Player");
			player.transform.position = new Vector3(1.5f, 0.5f, 0);
			Add<BoxCollider>(player, c => { c.size = new Vector3(1.4f, 1.4f, 4); c.isTrigger = true; });
			Add<Rigidbody>(player, r => { r.isKinematic = true; r.useGravity = false; });
			Add<Car>(player, c => { CarStats(c); c.priceCar = Label("PriceCar", player); });
			Add<PlayerController>(player);
			CarSound(player);
			Add<Repos>(player);
			Add<BonusVoieOppo>(player);
			Add<BonusMaxVitesse>(player);
			for (int i = 0; i < 4; i++) Add<Light>(Obj("LightArP" + i, player, "LightArP"));
			// close passes: a box wider than the car, reaching the next lanes
			Add<BonusScore>(Box("BonusDetector", player, player.transform.position, new Vector3(5, 1.4f, 4)));
			// side contacts make sparks
			GameObject sparks = Obj("ParticuleColli", player);
			ParticleSystem r = Add<ParticleSystem>(Obj("PartiR", sparks)), l = Add<ParticleSystem>(Obj("PartiL", sparks));
			Add<TouchColliD>(Box("TouchColliD", player, player.transform.position + new Vector3(0.75f, 0, 0), new Vector3(0.1f, 1.4f, 4)), t => t.colliEtinR = r);
			Add<TouchColliG>(Box("TouchColliG", player, player.transform.position + new Vector3(-0.75f, 0, 0), new Vector3(0.1f, 1.4f, 4)), t => t.colliEtinL = l);
		}

		/// <summary>What the garage's ValidateSelection carries: a copy of the chosen car, its Car off.</summary>
		static GameObject CarriedCar() {
			GameObject car = Obj("savePlayerCar", null, "savePlayerCar");
			Add<Car>(car, c => { CarStats(c); c.enabled = false; });
			Add<PlayerController>(car);
			CarSound(car);
			return car;
		}
	}
}
