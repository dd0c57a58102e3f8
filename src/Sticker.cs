/*
 * A selectable sticker that carries its index in the manager's item list, the decal projector that
 * draws it, and a placed flag. A click hands a copy of it to the StickerManager unless it is
 * already placed.
 */
using UnityEngine;

public class Sticker : Item {

	public StickerManager stickerManager;
	public DS_DecalProjector stickerProjector;
	private int indiceSticker;
	public bool placed ;

	public Sticker(){
		stickerManager = null;
		// An index of -1 marks an empty area slot in StickerManager.
		indiceSticker = -1;
		stickerProjector = null;
	}

	public Sticker(StickerManager stickerMan, int indice, DS_DecalProjector stickerProj){
		stickerManager = stickerMan;
		indiceSticker = indice;
		stickerProjector = stickerProj;
	}

	public bool isPlaced(){
		return placed;
	}
	public void setPlaced(bool isPlaced){
		placed = isPlaced;
	}

	public DS_DecalProjector getProjector(){
		return this.stickerProjector;
	}

	public void setProjector(DS_DecalProjector newProjector){
		this.stickerProjector = newProjector;
	}
	
	public int getIndiceSticker(){
		return this.indiceSticker;
	}

	public void setIndiceSticker(int newIndice){
		this.indiceSticker = newIndice;
	}

	/// <summary>
	/// The copy shares the manager and projector references. Its placed flag starts false, because
	/// only the three constructor fields are passed over.
	/// </summary>
	public Sticker getCopy(){
		Sticker newSticker = new Sticker(
			this.stickerManager,
			this.indiceSticker,
			this.stickerProjector);
		return newSticker;
	}

	public override bool isItemUnlocked(){
		return true;
	}

	public void OnClick(){
		// A sticker already used on another area is refused. The user only gets a log line.
		if(this.isPlaced()){
			Debug.Log("impossible : sticker deja place ailleurs");
		}
		else{
			Sticker newSticker = new Sticker(this.stickerManager, this.indiceSticker, this.stickerProjector);
			stickerManager.setSelectedSticker(newSticker);
		}
	}
}
