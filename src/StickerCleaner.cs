/*
 * Clears the sticker on the StickerManager's selected area when clicked.
 */
using UnityEngine;

public class StickerCleaner : MonoBehaviour {
	
	public StickerManager stickerManager;

	public void OnClick(){
		this.stickerManager.cleanSticker();
	}
}
