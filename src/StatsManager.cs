/*
 * Drives four stat sliders and four ghost sliders for a car. setStats shows the current values.
 * setGhosts reads each upgrade level from PlayerPrefs and shows the value of the next level, or
 * the current level once the last one is reached.
 */
using UnityEngine;

public class StatsManager : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake, so the last StatsManager to wake is the one reached through it.
	/// </summary>
	public static StatsManager instance;

	public UISlider acceleration;
	public UISlider accelerationGhost;

	public UISlider speed;
	public UISlider speedGhost;

	public UISlider direction;
	public UISlider directionGhost;

	public UISlider bracking;
	public UISlider brackingGhost;

	public void Awake(){
		instance = this;
	}
	public void setStats(Car car){
		// Each stat is divided by a fixed scale to get the slider fraction. For example, a speed
		// of 200 gives 200/400 = 0.5.
		acceleration.value = (car.getFirstAcceleration()/5);
		speed.value = (car.getSpeed()/400);
		direction.value = (car.getDirection()/7);
		bracking.value = (car.getBracking()/50);
	}

	public void setGhosts(Car car){
		// GetInt gives 0 when the key is missing, so a car with no saved level previews level 1.
		int level = PlayerPrefs.GetInt(car.getName()+ " lvlAcceleration");
		float value =0;
		// Clamps the preview at the last entry. With 3 entries and level 2, 2+1 >= 3, so entry 2
		// is shown instead of reading past the end.
		if (level+1 >= car.getArrayFirstAcceleration().Length ) {
			value = car.getArrayFirstAcceleration()[level];
		}
		else{
			value = car.getArrayFirstAcceleration()[level+1];
		}
		accelerationGhost.value = (value/5);

		level = PlayerPrefs.GetInt(car.getName()+ " lvlBracking");
		if (level+1 >= car.lvlBracking.Length) {
			value = car.lvlBracking[level];
		}
		else{
			value = car.lvlBracking[level+1];
		}
		brackingGhost.value = (value/50);
		
		level = PlayerPrefs.GetInt(car.getName()+ " lvlDirection");
		if (level+1 >= car.lvlDirection.Length) {
			value = car.lvlDirection[level];
		}
		else{
			value = car.lvlDirection[level+1];
		}
		directionGhost.value = (value/7);
		
		level = PlayerPrefs.GetInt(car.getName()+ " lvlSpeed");
		if (level+1 >= car.lvlSpeed.Length) {
			value = car.lvlSpeed[level];
		}
		else{
			value = car.lvlSpeed[level+1];
		}
		speedGhost.value = (value/400);
	}
}
