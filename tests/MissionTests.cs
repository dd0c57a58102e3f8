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
			c.lvlFirstAcceleration = new[] { 8f }; c.lvlSecAcceleration = new[] { 6f }; c.lvlBracking = new[] { 30f };
			c.lvlDirection = new[] { 1f }; c.lvlSpeed = new[] { 250f };
			c.enabled = false;
			car.AddComponent<PlayerController>();
			car.AddComponent<CarAudio>().enabled = false;
			Object.DontDestroyOnLoad(car);
		}

		static Play Menu(params (string, object)[] prefs) {
			Play p = new Play("Menu", prefs);
			CarriedCar();
			return p.Do("load Menu");
		}

		[Fact]
		public void Scratch() {
			Play p = Menu(("Carte2", 1), ("Mis2_4", 1));
			p.Do("click Play", "click Missions", "click bouton_A4", "show Mission5", "click Mission5", "frames 100", "show M5(Clone)", "show M15(Clone)", "show PanelIaEnnemi",
			"frames 60", "show M5(Clone)", "frames 100", "show M5(Clone)", "hold Accelerate 150", "show M5(Clone)", "hold Accelerate 300", "show M5(Clone)", "hold Accelerate 300", "show M5(Clone)", "show WinPanel", "pref Mis2_5", "pref SelectedMission", "pref PlayerLevel",
			"click nextMission", "frames 3");
			System.IO.File.WriteAllLines("/tmp/mt/out.txt", p.Out);
		}
	}
}
