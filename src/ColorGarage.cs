/*
 * A paint option in the garage: it carries body and specular colors plus an index, shows or hides
 * its equip and selection icons on request, and on click hands itself to its ColorManager. It
 * reports itself unlocked without any saved state.
 */
using UnityEngine;

public class ColorGarage : Item {

	
	public Color colorCar;
	public Color colorSpec;
	public ColorManager colorManager;
	public GameObject iconValidation;
	public GameObject iconEquip;
	private int colorIndice;
	
	
	public Color getColorCar(){
		return this.colorCar;
	}
	
	public Color getColorSpec(){
		return this.colorSpec;
	}
	
	
	//show an icon
	public void equip() {
		iconEquip.SetActive(true);
	}
	
	//hide an icon
	public void desequip() {
		iconEquip.SetActive(false);
	}
	
	//show an icon
	public void select() {
		iconValidation.SetActive(true);
	}
	
	//hide an icon
	public void deselect() {
		iconValidation.SetActive(false);
	}
	
	//colors are always unlocked
	public override bool isItemUnlocked() {
		return true;
	}
	
	/// <summary>
	/// The index is set from outside; CarManager saves the base color's index when a car is first
	/// unlocked.
	/// </summary>
	public void setColorIndice(int newIndice){
		colorIndice = newIndice;
	}

	public int getColorIndice(){
		return colorIndice;
	}

	public void OnClick() {
		colorManager.setSelectedColor(this);
	}
}
