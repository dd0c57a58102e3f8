using UnityEngine;
using System;

public class ColorPickNGUI : MonoBehaviour {

    public int paramX;
    public int paramY;
    public UITexture uiTexture;
    private Texture2D colorPicker;
    private int imageWidth;
    private int imageHeight;
    private Material matCar;
    private MeshRenderer meshCar;
    private Car car;

    // Use this for initialization
    public void Start()
    {
        imageWidth = uiTexture.width;
        imageHeight = uiTexture.height;
        colorPicker = (Texture2D) uiTexture.mainTexture;
    }

    public void setCar(Car newCar)
    {
        car = newCar;
    }
    public Car getCar()
    {
        return car;
    }

    public void OnClick()
    {
        Vector3 mousePos = Input.mousePosition;
        int X = System.Convert.ToInt32(mousePos.x);
        int Y = System.Convert.ToInt32(mousePos.y);
        // GetPixelBilinear takes normalised UV coordinates: the screen pixels plus offsets, over
        // the texture's size.
        Color pickedColor = colorPicker.GetPixelBilinear((X + paramX) / (float)imageWidth, (Y + paramY) / (float)imageHeight);
        setCar(CarManager.instance.getCarVisible());
        meshCar = car.getMeshRenderer();
        // The colour is written into material slot 1, which is then assigned to slot 0. materials
        // gives a copy of the array: slot 0 is set on it, then the array is assigned back.
        Material[] materials = meshCar.materials;
        matCar = materials[1];
        matCar.SetColor("_BaseColor", pickedColor);
        matCar.name = "newLambert";
        materials[0] = matCar;
        meshCar.materials = materials;
    }
}
