/*
 * Plays the Paris scene through Play, each test opening a fresh save with Run, then sending frame,
 * tilt, pedal and click commands. Checks go through the game's singletons, named UI labels and
 * PlayerPrefs. Text, Speed, Car and Data read whichever scene the latest Play opened, so they are
 * only meaningful after Run. Tests run one at a time because Play and the game share static state.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests {
	/// <summary>The run in "Game_SceneParis" and the rules it rests on.</summary>
	public class RunTests {
		/// <summary>
		/// Finds the label by object name through Engine.FindAny, so it reads whatever scene is
		/// current.
		/// </summary>
		static string Text(string name) { return Play.Get<UILabel>(name).text; }
		/// <summary>
		/// int.Parse throws unless the label holds a bare integer, as in "0" before the car moves.
		/// </summary>
		static int Speed() { return int.Parse(Text("inGameVitesse")); }
		static PlayerController Car() { return PlayerController.instance; }
		static DataManager Data() { return DataManager.instance; }

		// the traffic's seed puts cars on the player's lane; mode 1 leaves the oncoming lanes free
		static Play Run(int sens, params (string, object)[] more) {
			// The extra prefs are appended after the mode and map, so Run(2, ("HighScore", 40))
			// writes three keys in that order.
			var prefs = new System.Collections.Generic.List<(string, object)> { ("choixSens", sens), ("CarteSelect", "Paris") };
			prefs.AddRange(more);
			return new Play("Game_SceneParis", prefs.ToArray());
		}

		// on the oncoming lane of mode 1, beside the traffic, near 80 km/h
		static Play OnOncomingLane() {
			// Steering happens after most of the countdown has run down, and the wheel is centred
			// while the throttle is held.
			return Run(1).Do("frames 150", "tilt -0.7", "hold accel 100", "tilt 0");
		}

		[Fact]
		public void ARunFromCountdownToTheEndPanel() {
			Play p = Run(2);
			Assert.Equal("3", Text("countdownL"));
			// The pedal held through the countdown does nothing: after these 160 frames the speed
			// still reads "0".
			p.Do("hold accel 150", "frames 10");
			Assert.False(Play.Get("Countdown").activeSelf);
			Assert.Equal("0", Text("inGameVitesse"));
			p.Do("hold accel 80");
			int v = Speed();
			// Eighty frames of throttle from standstill lands the speed between 55 and 75.
			Assert.InRange(v, 55, 75);
			Assert.NotEqual("0 m", Text("inGameDistance"));
			p.Do("hold freinage 10");
			Assert.True(Speed() < v);
			v = Speed();
			p.Do("frames 10");
			// With the pedals released after braking, the speed keeps falling.
			Assert.True(Speed() < v);
			p.Do("tilt -1", "frames 10", "tilt 0");
			Assert.True(Car().positiXPlaye < 1.4f);
			// The long hold runs into traffic; the end panel then shows the distance, saved as
			// HighScore because the fresh save held none.
			p.Do("hold accel 400");
			Assert.True(p.Said("Game over: Collision"));
			Assert.True(Play.Get("PanelEndGame").activeSelf);
			Assert.False(Play.Get("PanelInGame").activeSelf);
			int distance = Data().getScore();
			Assert.Equal(distance + " m", Text("endGameScore"));
			Assert.Equal(distance, PlayerPrefs.GetInt("HighScore"));
			Assert.Equal(Data().getMoneyEarned() + " $", Text("endGameTotal"));
			Assert.True(p.Said("score " + distance + " for LEADERBOARD_DISTANCE_ID"));
		}

		[Fact]
		public void ClosePassesOncomingLaneAndTopSpeedScore() {
			Play p = OnOncomingLane();
			p.Do("hold accel 180");
			Assert.Equal(0, Data().collisions);
			// At least three close passes, building a multiplier of two or more, shown as "X…"
			// with a "+…" popup.
			Assert.True(Data().nbBonusGet >= 3);
			Assert.True(Data().comboMulti >= 2);
			Assert.StartsWith("X", Text("multiplyCo"));
			Assert.StartsWith("+", Play.Get<UILabel>("plus20(Clone)").text);
			Assert.True(Data().bonusMaxSpeed > 0);
			p.Do("tilt 1", "hold accel 40", "tilt 0");
			Assert.True(Data().bonusVoieOpo > 0);
			// The score label's leading number covers at least the pass bonuses plus the truncated
			// oncoming-lane bonus.
			Assert.True(int.Parse(Text("inGameScore").Split(' ')[0]) >= Data().totalBonus + (int)Data().bonusVoieOpo);
		}

		[Fact]
		public void PauseResumeCameraRestartAndLeave() {
			Play p = Run(2);
			p.Do("frames 160", "hold accel 50", "click Pause");
			Assert.True(Play.Get("PanelPause").activeSelf);
			Transform traffic = Play.Get("SecLane").transform.GetChild(0);
			Vector3 at = traffic.position;
			p.Do("frames 150");
			// While paused, traffic keeps exactly the same position, not just a nearby one.
			Assert.Equal(at, traffic.position);
			p.Do("click Resume", "frames 160");
			Assert.False(Play.Get("PanelPause").activeSelf);
			Assert.NotEqual(at.z, traffic.position.z);
			p.Do("click SwitchCam");
			Assert.Equal(0, PlayerPrefs.GetInt("ActiveCam"));
			Assert.True(Play.Get<CameraStatick>("Main Camera").enabled);
			p.Do("click Pause", "click EndGame");
			Assert.True(p.Said("Game over: Quit"));
			Assert.True(Play.Get("PanelEndGame").activeSelf && !Play.Get("PanelPause").activeSelf);
			// Quitting from pause still pays the run's coins into "Sticker", and the distance is
			// posted once.
			Assert.Equal(Data().getMoneyEarned(), EncryptedPlayerPrefs.GetInt("Sticker"));
			Assert.Single(p.Out, l => l.Contains("LEADERBOARD_DISTANCE_ID"));
			GameObject car = GameObject.FindWithTag("savePlayerCar");
			p.Do("click Restart", "frames 1");
			Assert.Equal(0f, Car().totalMoveDistance);
			// Restart zeroes the distance but keeps the same car object, found again by its tag.
			Assert.Same(car, GameObject.FindWithTag("savePlayerCar"));
			Assert.False(Play.Get<CameraFollow>("Main Camera").enabled);
			p.Do("frames 160", "click Pause", "click PauseMenu");
			Assert.True(p.Said("scene Menu"));
			// A second Run opens a new scene; steering hard right ends the run against the wall.
			p = Run(2).Do("frames 160", "tilt 1", "hold accel 300", "click Garage");
			Assert.True(p.Said("Game over: Wall"));
			Assert.True(p.Said("scene Garage"));
		}

		[Fact]
		public void EachDirectionModeSendsItsTrafficOnTheLanes() {
			// the spawners each mode turns on: first lane (oncoming), second lane, second lane one-way
			string[] spawners = { "FirstLane", "SecLane", "SecLaneSC" };
			// Indexed by mode, with index 0 unused: mode 1 turns on SecLane only, mode 2 FirstLane
			// and SecLane, mode 3 SecLaneSC only.
			bool[][] on = { null, new[] { false, true, false }, new[] { true, true, false }, new[] { false, false, true } };
			string[] tags = { "carFirstLane", "carSecLane", "carSecLaneSC" };
			for (int sens = 1; sens <= 3; sens++) {
				Run(sens).Do("frames 1");
				for (int i = 0; i < 3; i++) {
					Transform spawner = Play.Get(spawners[i]).transform;
					// Reads the spawner's first MonoBehaviour as its spawning script, so this
					// rests on component order.
					Assert.Equal(on[sens][i], ((Behaviour)spawner.GetComponents<MonoBehaviour>()[0]).enabled);
					Assert.Equal(on[sens][i] ? 7 : 0, spawner.childCount);
					foreach (Transform car in spawner) {
						Assert.Equal(tags[i], car.tag);
						// on the lanes (-4.5, -1.5 oncoming; 1.5, 4.5), as SwitchingLane tests them
						float x = (i == 0 ? -1 : 1) * car.position.x;
						Assert.True(Mathf.Abs(x - 1.5f) < 0.01f || Mathf.Abs(x - 4.5f) < 0.01f);
					}
				}
			}
			// a car comes, changes lane with its indicator, and the wall sends it back ahead
			Transform first = Play.Get("SecLaneSC").transform.GetChild(0);
			// The scene here is the last one opened, mode 3, where SecLaneSC is the only active
			// spawner.
			SwitchingLane lane = first.GetComponent<SwitchingLane>();
			bool lit = false, recycled = false;
			SwitchingLane[] cars = Play.Get("SecLaneSC").GetComponentsInChildren<SwitchingLane>();
			// A car counts as sliding when x is not 1.5 away from 3: at 4.5 the test gives 0, at 3
			// it gives 1.5.
			System.Func<SwitchingLane, bool> sliding = c => Mathf.Abs(Mathf.Abs(c.transform.position.x - 3) - 1.5f) > 0.01f;
			for (int i = 0; i < 300; i++) {
				float z = first.position.z;
				// Only cars sliding and not waiting before the frame are checked afterwards.
				bool[] before = System.Array.ConvertAll(cars, c => sliding(c) && !c.isWaiting);
				Engine.Frame();
				// the wait before a new goal begins once the car is on a lane, not while it slides
				for (int c = 0; c < cars.Length; c++) Assert.False(before[c] && sliding(cars[c]) && cars[c].isWaiting);
				lit |= lane.leftCligno.activeSelf || lane.rightCligno.activeSelf;
				// z rising between two frames marks the car being placed back ahead.
				recycled |= first.position.z > z;
			}
			Assert.True(lit);
			Assert.True(recycled);
		}

		[Fact]
		public void CountdownLocksPedalsAndPause() {
			// In mode 0 a pause click during the countdown is ignored and the pedal gives no
			// speed.
			Play p = Run(0).Do("click Pause", "hold accel 100");
			Assert.False(GameManager.instance.gamePaused);
			Assert.Equal(0f, Car().totalSpeed());
			p.Do("frames 60", "hold accel 50", "click Pause", "click Resume", "hold accel 100");
			// After those 110 frames the countdown reads "1", and pause then resume now works with
			// the throttle answering.
			Assert.Equal("1", Text("countdownL"));
			float v = Car().totalSpeed();
			Assert.True(v > 0);
			p.Do("frames 60", "hold accel 20");
			Assert.True(Car().totalSpeed() > v);
		}

		[Fact]
		public void TopSpeedComesFromTheCarsUpgradeLevel() {
			// With the upgrade level in the save, top speed reads 220 and a long hold tops out
			// there.
			Play p = Run(0, ("Car1", 1), ("Car1 lvlSpeed", 2)).Do("frames 160", "hold accel 800");
			Assert.Equal(220f, Car().maxSpeedCar);
			Assert.InRange(Speed(), 219, 220);
		}

		[Fact]
		public void TheLastHitAllowedEndsTheRunAndEachHitShakesTheCamera() {
			Play p = Run(2).Do("frames 160");
			// collisionsConta counts down from 3 as hits land, reaching 0 when the last allowed
			// hit ends the run.
			Assert.Equal(3, Data().collisionsConta);
			while (Data().collisions == 0) p.Do("hold accel 5");
			Assert.Equal(2, Data().collisionsConta);
			// After the first hit the camera is off its height of 3.3, shaken.
			Assert.NotEqual(3.3f, Play.Get("Main Camera").transform.position.y);
			Assert.True(GameManager.instance.gameActive);
			while (Data().collisions < Car().maxCollisions) p.Do("hold accel 5");
			Assert.False(GameManager.instance.gameActive);
			Assert.Equal(0, Data().collisionsConta);
			Assert.True(p.Said("Game over: Collision"));
		}

		[Fact]
		public void CombosGrowWithinTwoSecondsAndSameCarScoresOnce() {
			Play p = Run(0).Do("frames 160", "hold accel 200");
			GameObject detector = Play.Get("BonusDetector");
			int n = 0;
			// Each call makes a new car named by n and sends the trigger directly, returning the
			// change in totalBonus.
			System.Func<int> pass = () => {
				// away from the road: only this message makes the pass
				GameObject car = new GameObject("car" + n++) { tag = "carSecLane" };
				car.transform.position = new Vector3(0, -100, 0);
				int before = Data().totalBonus;
				detector.SendMessage("OnTriggerEnter", car.AddComponent<BoxCollider>());
				p.Do("frames 1");
				return Data().totalBonus - before;
			};
			Assert.Equal(10, pass());
			Assert.Equal(10, pass());
			n--;
			// Reusing a name by stepping n back scores 0; the run goes 10, 10, 0, 20, 30, then 20
			// after a wait of 110 frames.
			Assert.Equal(0, pass());
			Assert.Equal(20, pass());
			Assert.Equal(30, pass());
			p.Do("frames 110");
			Assert.Equal(20, pass());
			Assert.Equal("+20", Play.Get<UILabel>("plus20(Clone)").text);
			n--;
			Assert.Equal(0, pass());
		}

		[Fact]
		public void OncomingLaneScoresOnlyAboveTwoThirdsOfTopSpeedAndCountsOnLeaving() {
			Play p = OnOncomingLane();
			Assert.True(Car().positiXPlaye < -0.5f);
			// Near 80 km/h the oncoming lane gives no running bonus yet.
			Assert.Equal(0f, Data().tmpBonusvoieOpo);
			p.Do("hold accel 150");
			Assert.True(Car().totalSpeed() > 120);
			float running = Data().tmpBonusvoieOpo;
			Assert.True(running > 0);
			// Above 120 the bonus builds in tmpBonusvoieOpo but is banked into bonusVoieOpo only
			// on leaving the lane.
			Assert.Equal(0f, Data().bonusVoieOpo);
			p.Do("tilt 1", "hold accel 40", "tilt 0");
			Assert.True(Data().bonusVoieOpo >= running);
		}

		[Fact]
		public void RecordIsTheDistanceAndCoinsAddToTheBalance() {
			Play p = Run(2, ("HighScore", 40));
			// Set after Play starts the scene, so the run adds its coins to 100.
			EncryptedPlayerPrefs.SetInt("Sticker", 100);
			p.Do("frames 150", "hold accel 400");
			int distance = Data().getScore();
			// The record follows distance: the distance beats 40 while the total score stays under
			// it.
			Assert.True(distance > 40 && Data().getTotalScore() < 40);
			Assert.Equal(distance, PlayerPrefs.GetInt("HighScore"));
			Assert.Equal("40 m", Text("endGameRecord"));
			Assert.True(Play.Get("BestRecord").activeSelf);
			Assert.Equal(100 + Data().getMoneyEarned(), EncryptedPlayerPrefs.GetInt("Sticker"));
			// A saved record of 1000 stays unbeaten and the best-record badge stays hidden.
			Run(2, ("HighScore", 1000)).Do("frames 150", "hold accel 400");
			Assert.Equal(1000, PlayerPrefs.GetInt("HighScore"));
			Assert.False(Play.Get("BestRecord").activeSelf);
		}
	}
}
