/*
 * A clickable sticker slot. A click makes it the StickerManager's selected slot, resets the
 * visible car's position and turns off its RotateCar script.
 */
using UnityEngine;

public class Emplacement : MonoBehaviour {

    public StickerManager stickerManager;
    public StickerEmplacement stickerEmplacement;
    public UIRoot angleView;
    /// <summary>
    /// The slot's number; setIndiceEmplacement assigns it.
    /// </summary>
    private int indiceEmplacement;

    public int getIndiceEmplacement()
    {
        return indiceEmplacement;
    }

    public void setIndiceEmplacement(int newIndice)
    {
        indiceEmplacement = newIndice;
    }

    public void OnClick()
    {
        stickerManager.setSelectedEmplacement(this);
        stickerManager.getCarVisible().reinitPosition();
        stickerManager.getCarVisible().rotateCar.enabled = false;
    }

}
