/*
 * Manages the paint colours for the car shown in the garage. Choosing a ColorGarage writes its car
 * and specular colours into the first material of the visible car's mesh renderer, and
 * getStringToSave makes that choice the equipped colour. The equipped index for each car is read
 * from PlayerPrefs under the car name plus " Color". initialisation must run before any selection,
 * because setSelectedColor and getItemFromSave call deselect on selectedColor, which
 * initialisation is the first to set.
 */
using UnityEngine;

public class ColorManager : ItemManager {

    public static ColorManager instance;
    public CarManager carManager;
    private ColorGarage colorEquiped;
    private ColorGarage selectedColor;
    public Car carVisible;

    public void Awake()
    {
        instance = this;
    }


    public void setSelectedColor(ColorGarage newColor)
    {
        // Colour picks are ignored while the visible car is locked, so a locked car keeps its
        // current paint.
        if (!carVisible.isItemUnlocked())
            return;

        selectedColor.deselect();
        selectedColor = newColor;

        // The base-class index is kept equal to the chosen colour's index before the car is
        // repainted with the new colour.
        setIndexSelectedItem(selectedColor.getColorIndice());
        setSavedSelectedItem();

        selectedColor.select();
    }

    public override Item getItemFromSave()
    {
        if (!carVisible.isItemUnlocked())
			return null;
        // GetInt returns 0 when the key is absent, so a car with no saved colour gets listItem[0].
        indexSelectedItem = PlayerPrefs.GetInt(carVisible.getName() + " Color");

        colorEquiped = (ColorGarage)listItem[indexSelectedItem];
       
        colorEquiped.equip();

		// The previous selection is deselected before the equipped colour becomes the selection
		// and is painted on the car; this undoes any colour that was only previewed.
		selectedColor.deselect();
		selectedColor = colorEquiped;
        setSavedSelectedItem();
        return colorEquiped;
    }

    public override void setSavedSelectedItem()
    {
        Material newMat = carVisible.getMeshRenderer().materials[0];
        newMat.SetColor("_Color_car", selectedColor.getColorCar());
        newMat.SetColor("_Spec_color", selectedColor.getColorSpec());
        carVisible.getMeshRenderer().materials[0] = newMat;
        selectedColor.select();
    }

    /// <summary>
    /// The selection becomes the equipped colour, and the method returns the same key that
    /// getItemFromSave reads.
    /// </summary>
    public override string getStringToSave()
    {
        colorEquiped.desequip();
        setSavedSelectedItem();
        colorEquiped = selectedColor;
        colorEquiped.equip();

        return carVisible.getName() + " Color";

    }

    public void setCarVisible(Car newCar)
    {
        // Every colour's equip and select flags are cleared, so no marker from the previous car
        // survives initialisation.
        carVisible = newCar;
        for (int i = 0; i < listItem.Length; i++)
        {
            ColorGarage col = (ColorGarage)listItem[i];
            col.desequip();
            col.deselect();
        }
        initialisation();
    }

    public override void initialisation()
    {
       colorEquiped = (ColorGarage)listItem[0];
       selectedColor = colorEquiped;
       // carVisible is taken again from carManager here, so it follows carManager rather than the
       // car passed to setCarVisible.
       carVisible = carManager.getCarVisible();
       getItemFromSave();
       selectedColor = colorEquiped;

        // Each colour's index is set to its array position, and setSelectedColor stores that index
        // through getColorIndice.
        for(int i = 0; i < listItem.Length; i++)
        {
            ColorGarage c = (ColorGarage)listItem[i];
            c.setColorIndice(i);
        }
    }

    void Start()
    {
        initialisation();
    }
    /// <summary>
    /// Colours have no unlock step, so this call does nothing.
    /// </summary>
    public override void unlockItem(int indexItem) { }
}
