/*
 * Holds a car's visuals and driving stats, taken from per-level tables at levels saved in
 * PlayerPrefs. Start records the starting rotation and calls setStats so the stats are valid from
 * the first frame, and setStats is called again after an upgrade is bought. isItemUnlocked reads
 * the saved unlock flag and toggles the price label to match.
 */
using UnityEngine;

public class Car : Item {
	
	public ColorGarage baseColor;//the base color which is red normaly
	
	//reflexion cube maps
	public Cubemap cubemapForet;
	public Cubemap cubemapParis;
	public Cubemap cubemapPeriphNord;
	public Cubemap cubemapPeriphSud;
	public Cubemap cubemapTunnel;

	//renderer and carbody
	public MeshRenderer meshRenderer;
	
	//renderer of the wheels
	public MeshRenderer meshRendererRoue;
	
	//number to give to an adio source to select the good car's sound
	public int jaugeSound;
	public GameObject touchPoint;
	public GameObject turnTable;
	
	public GameObject Decals;
	
	//STATS	
	[HideInInspector]
	public float firstAcceleration;
	[HideInInspector]
	public float secondAcceleration;
	public bool isAccelerating;
	[HideInInspector]
	public float speedMax;
	[HideInInspector]
	public float direction;
	[HideInInspector]
	public float bracking;
	public bool isBracking;
	public bool isDecelerating;
	public bool isDead;

	//STATS lvls, each indice for each upgrade's level
	public float[] lvlFirstAcceleration;
	/// <summary>
	/// Shares the acceleration level with lvlFirstAcceleration, so it needs at least as many
	/// entries.
	/// </summary>
	public float[] lvlSecAcceleration;
	public float[] lvlBracking;
	public float[] lvlDirection;
	public float[] lvlSpeed;
	
	public int[] priceAcceleration;
	public int[] priceBracking;
	public int[] priceDirection;
	public int[] priceSpeed;

	public UILabel priceCar;
	
	public Quaternion initialRotation;
	
	public RotateCar rotateCar;
	
	[HideInInspector]
	public int indice;//indice de la voiture
	
	// Use this for initialization
	void Start () {
		// Copies the rotation at Start so reinitPosition can restore it later.
		this.initialRotation = new Quaternion(
			this.gameObject.transform.rotation.x,
			this.gameObject.transform.rotation.y,
			this.gameObject.transform.rotation.z,
			this.gameObject.transform.rotation.w);
			
		
		setStats();
	}
	
	public Quaternion getInitialRotation(){
		return this.initialRotation;
	}
	
	public float getBracking() {
		return this.bracking;
	}
	
	public float getDirection() {
		return this.direction;
	}
	
	public float[] getArrayFirstAcceleration(){
		return lvlFirstAcceleration;
	}
	
	public float getFirstAcceleration() {
		return this.firstAcceleration;
	}
	
	public float getSpeed() {
		return this.speedMax;
	}
	
	public float getSecondAcceleration() {
		return this.secondAcceleration;
	}
	
	
	public void reinitPosition() {
		gameObject.transform.rotation = initialRotation;
	}
	
	public void setStats() {
		// Levels are read only once the car's name key exists, the key an unlock writes; otherwise
		// every stat takes its level 0 entry. A missing level key reads as 0, and each level is
		// used directly as an index, so it must stay below its table's length.
		if(PlayerPrefs.HasKey(this.nameItem)) {
			
			//SET 1st ACCELERATION
			int level = PlayerPrefs.GetInt(this.nameItem + " lvlAcceleration");
			firstAcceleration = lvlFirstAcceleration[level];
			
			// One acceleration level picks both values, e.g. level 2 gives lvlFirstAcceleration[2]
			// and lvlSecAcceleration[2].
			secondAcceleration = lvlSecAcceleration[level];
			
			//SET BRACKING
			level = PlayerPrefs.GetInt(this.nameItem + " lvlBracking");
			bracking = lvlBracking[level];
			
			//SET DIRECTION
			level = PlayerPrefs.GetInt(this.nameItem + " lvlDirection");
			direction = lvlDirection[level];
			
			//SET SPEED MAX
			level = PlayerPrefs.GetInt(this.nameItem + " lvlSpeed");
			speedMax = lvlSpeed[level];
		}else{
			firstAcceleration = this.lvlFirstAcceleration[0];
			secondAcceleration = this.lvlSecAcceleration[0];
			bracking = this.lvlBracking[0];
			direction = this.lvlDirection[0];
			speedMax = this.lvlSpeed[0];
		}
	}
	
	
	public override bool isItemUnlocked() {
		// A stored 1 under the car's name means owned; any other value or no key means locked.
		if(PlayerPrefs.GetInt(this.nameItem) == 1) {
			
			// Active then inactive leaves the price label hidden for an owned car; isUnlock is
			// never cleared on the locked path.
			priceCar.gameObject.SetActive(true);
			priceCar.gameObject.SetActive(false);
			isUnlock = true;
			return true;
		}
		priceCar.gameObject.SetActive(false);
		priceCar.gameObject.SetActive(true);
		return false;
	}
	
	public MeshRenderer getMeshRendererRoue() {
		return this.meshRendererRoue;
	}
	
	public MeshRenderer getMeshRenderer() {
		return this.meshRenderer;
	}
	
	//cube maps reflexion management
	
	public void changeCubeMapTunnel(){
		// The map goes on the body's first material through the _Cubemap shader property; the five
		// methods differ only in the cube map passed.
		Material mat = getMeshRenderer().materials[0];
		mat.SetTexture("_Cubemap", cubemapTunnel);
	}
	
	public void changeCubeMapPeriphSud(){
		Material mat = getMeshRenderer().materials[0];
		mat.SetTexture("_Cubemap", cubemapPeriphSud);
	}
	
	public void changeCubeMapPeriphNord(){
		Material mat = getMeshRenderer().materials[0];
		mat.SetTexture("_Cubemap", cubemapPeriphNord);
	}
	
	public void changeCubeMapForet(){
		Material mat = getMeshRenderer().materials[0];
		mat.SetTexture("_Cubemap", cubemapForet);
	}
	
	public void changeCubeMapParis(){
		Material mat = getMeshRenderer().materials[0];
		mat.SetTexture("_Cubemap", cubemapParis);
	}
}
