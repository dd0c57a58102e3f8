// The prefabs that Resources.Load names, built from the game's classes.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void RegisterPrefabs() {
			// the traffic: first lane (oncoming), second lane, second lane of the one-way mode
			string[] models = { "Pickup_IG", "citroen_ds5", "citroen_c2", "FIAT_2010", "Ford" };
			Engine.RegisterPrefab("movingObstacle1Lane", () => TrafficCar("movingObstacle1Lane", "carFirstLane", 0.55f));
			Engine.RegisterPrefab("movingObstacleSecLane", () => TrafficCar("movingObstacleSecLane", "carSecLane", 0.55f));
			Engine.RegisterPrefab("movingObstacleSecLaneSC", () => TrafficCar("movingObstacleSecLaneSC", "carSecLaneSC", 0.55f));
			foreach (string m in models) {
				// the heights that the spawners give these cars back when they reuse them
				float y = m == "citroen_ds5" ? 0 : 0.55f;
				string n1 = m + "_obs1L", n2 = m + "_obs2L", n3 = m + "_obs2LSC";
				Engine.RegisterPrefab(n1, () => TrafficCar(n1, "carFirstLane", m == "Pickup_IG" ? 0.85f : y));
				Engine.RegisterPrefab(n2, () => TrafficCar(n2, "carSecLane", m == "Pickup_IG" ? 0.65f : y));
				Engine.RegisterPrefab(n3, () => TrafficCar(n3, "carSecLaneSC", m == "Pickup_IG" ? 0.65f : y));
			}
		}

		/// <summary>A traffic car: its mover, a rigidbody and trigger box, a body with a paint slot,
		/// the indicators that SwitchingLane lights and its side detectors.</summary>
		static GameObject TrafficCar(string name, string tag, float y) {
			GameObject car = Obj(name, null, tag);
			car.transform.position = new Vector3(0, y, 0);
			Add<BoxCollider>(car, c => { c.size = new Vector3(1.4f, 1.4f, 4); c.isTrigger = true; });
			Add<Rigidbody>(car, r => r.useGravity = false);
			Add<MeshRenderer>(car, r => r.materials = new[] { new Material("body"), new Material("paint") });
			if (tag == "carFirstLane") Add<MoveCarFirstWAy>(car);
			else Add<MoveCar>(car);
			if (tag == "carSecLane") Add<CollisionAvObs>(car);
			GameObject right = Obj("ClignoD", car), left = Obj("ClignoG", car);
			foreach (GameObject cligno in new[] { right, left }) {
				Add<Light>(cligno, l => l.intensity = 0);
				Add<animCligno>(cligno);
			}
			Add<SwitchingLane>(car, s => { s.rightCligno = right; s.leftCligno = left; s.moveBetweenLane = true; });
			// on the next lanes, each with its own kinematic body so that only the detector hears them
			Add<DetectColliSwitchD>(Detector("DetectD", car, 3));
			Add<DetectColliSwitchG>(Detector("DetectG", car, -3));
			return car;
		}

		static GameObject Detector(string name, GameObject car, float x) {
			GameObject d = Box(name, car, car.transform.position + new Vector3(x, 0, 0), new Vector3(1.4f, 1.4f, 4));
			Add<Rigidbody>(d, r => { r.isKinematic = true; r.useGravity = false; });
			return d;
		}
	}
}
