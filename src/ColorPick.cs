using UnityEngine;

public class ColorPick : MonoBehaviour {

    public Texture2D colorPicker;
    public int ImageWidth = 100;
    public int ImageHeight = 100;
    public CarManager carManager;

    void OnGUI()
    {
        if (GUI.RepeatButton(new Rect(10, 10, ImageWidth, ImageHeight), colorPicker))
        {
            Vector2 mousePos = Event.current.mousePosition;
            int X = System.Convert.ToInt32(mousePos.x);
            int Y = System.Convert.ToInt32(mousePos.y);

            // The Y flip assumes a texture 42 pixels high. pickedColor is not used after this.
            Color pickedColor = colorPicker.GetPixel(X, (41 - Y));
        }

        

    }
}
