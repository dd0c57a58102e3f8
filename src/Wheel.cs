using UnityEngine;

public class Wheel : Item {

	public Material matWheel;
	public UILabel priceWheel;
	public GameObject iconValidation;
	public GameObject normalWheel;
	public GameObject equipedWheel;
	public WheelsManager wheelsManager;
	private Car car;
	private int indiceWheel;

	private MeshRenderer meshCar;
	private Transform getWheellrenderer;

	// Use this for initialization
	void Start () {
		// Runs only after setCar, since the price check reads the car's name.
		isUnlockWheel();
	}

	public void OnClick()
	{
		wheelsManager.setSelectedWheel(this);
	}

	public void setIndiceWheel(int newIndice)
	{
		indiceWheel = newIndice;
	}
	
	public int getIndiceWheel()
	{
		return indiceWheel;
	}

	public void setCar(Car newCar)
	{
		car = newCar;
	}

	public Car getCar()
	{
		return car;
	}

	/// <summary>
	/// vrai si la roue est débloquée en playerPref
	/// </summary>
	public override bool isItemUnlocked()
	{
		// The key is the car name, a space, then the wheel name, so each car has its own
		// purchases. A missing key reads as 0 (locked). This only ever sets isUnlock to true,
		// never back to false.
		if(PlayerPrefs.GetInt(car.getName() + " " + this.getName()) == 1)
		{
			isUnlock = true;
			return true;
		}
		return false;
	}


	/// <summary>
	/// affiche le prix si la roue n'est pas encore débloquée
	/// </summary>
	public void isUnlockWheel()
	{
		if(isItemUnlocked())
		{
			priceWheel.gameObject.SetActive(false);
		}
		else
		{
			priceWheel.gameObject.SetActive(true);
			priceWheel.text = getPriceItem().ToString();
		}
	}

	/// <summary>
	/// rends l'icone visible
	/// </summary>
	public void isSelected()
	{
		iconValidation.SetActive(true);
	}

	/// <summary>
	/// rends l'icone invisible
	/// </summary>
	public void deselect()
	{
		iconValidation.SetActive(false);
	}

	public void reInitialisation()
	{
		deselect();
		desequip();
		// The marker is reset before the price is refreshed for the car now set.
		isUnlockWheel();
	}

	/// <summary>
	/// récupère la texture en question et l'applique au render des roues de la voiture
	/// </summary>
	public void isEquiped()
	{
		equipedWheel.SetActive(true);
		normalWheel.SetActive(false);

		// If the car has no child named "roues", only the equipped marker changes.
		getWheellrenderer = car.gameObject.transform.FindChild("roues");
		if(getWheellrenderer != null) {
			meshCar = getWheellrenderer.GetComponent<MeshRenderer> ();
			meshCar.material = matWheel;
		}
	}

	/// <summary>
	/// récupère la texture en question et l'applique au render des roues de la voiture
	/// </summary>
	public void apercu()
	{
		// Previews apply only to unlocked cars.
		if(!car.isItemUnlocked())
		{
			return;
		}

		getWheellrenderer = car.gameObject.transform.FindChild("roues");
		if(getWheellrenderer != null) {
			meshCar = getWheellrenderer.GetComponent<MeshRenderer> ();
			meshCar.material = matWheel;
		}
	}

	public void desequip()
	{
		equipedWheel.SetActive(false);
		normalWheel.SetActive(true);
	}
}
