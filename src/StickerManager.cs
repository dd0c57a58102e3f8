/*
 * Runs the sticker menu for the visible car, with five area slots: Capot, PorteDroite, Coffre,
 * PorteGauche and Toit. Each slot holds a Sticker whose index points into listItem, or -1 for
 * empty. An area is chosen first with setSelectedEmplacement, then a Sticker click calls
 * setSelectedSticker, which fills the slot and redraws through EmplacementManager. getStringToSave
 * writes each slot index to PlayerPrefs under "<car name> sticker<Area>". getItemFromSave reads
 * those keys back into slot copies and marks the used items placed. initialisation resets the item
 * indices and slots before loading, and carVisible must be set before any of these, since every
 * key is built from its name.
 */
using UnityEngine;

public class StickerManager : ItemManager {
	public static StickerManager instance;

	public UIRoot mainAngleView;
	public UIRoot normalView;

	public GameObject panelEmplacements;
	public GameObject panelStickers;

	private Car carVisible;

	/// <summary>
	/// Read once in Awake, so a later change to EmplacementManager.instance is not seen here.
	/// </summary>
	private EmplacementManager emplacementManager;
	private Sticker selectedSticker;
	private Emplacement selectedEmplacement;

	/// <summary>
	/// The slots hold copies made by getCopy or fresh empty Stickers, never the listItem entries
	/// themselves. The placed flag therefore lives only on the listItem entries.
	/// </summary>
	private Sticker stickerCapot;
	private Sticker stickerPorteDroite;
	private Sticker stickerCoffre;
	private Sticker stickerPorteGauche;
	private Sticker stickerToit;
	
	public void Awake(){
		instance = this;
		emplacementManager = EmplacementManager.instance;
	}

	public void setStickerToit(Sticker newSticker){
		this.stickerToit = newSticker;
	}
	public Sticker getStickerToit(){
		return this.stickerToit;
	}

	public void setStickerPorteGauche(Sticker newSticker){
		this.stickerPorteGauche = newSticker;
	}
	public Sticker getStickerPorteGauche(){
		return this.stickerPorteGauche;
	}

	public void setStickerCoffre(Sticker newSticker){
		this.stickerCoffre = newSticker;
	}
	public Sticker getStickerCoffre(){
		return this.stickerCoffre;
	}

	public void setStickerPorteDroite(Sticker newSticker){
		this.stickerPorteDroite = newSticker;
	}
	public Sticker getStickerPorteDroite(){
		return this.stickerPorteDroite;
	}

	public void setStickerCapot(Sticker newSticker){
		this.stickerCapot = newSticker;
	}
	public Sticker getStickerCapot(){
		return this.stickerCapot;
	}

	public Sticker getSelectedSticker(){
		return this.selectedSticker;
	}
	/// <summary>
	/// Requires an area to be selected first, since the switch reads selectedEmplacement; the area's
	/// sticker is cleaned, then the slot is replaced and all areas redrawn.
	/// </summary>
	public void setSelectedSticker(Sticker newSticker){
		// The decal already drawn on the selected area is cleared before the slot changes, so the
		// old sticker does not stay visible.
		this.cleanSticker();
		this.selectedSticker = newSticker;

		switch(this.selectedEmplacement.stickerEmplacement){
			case StickerEmplacement.Capot:
				stickerCapot = newSticker;
				break;
			case StickerEmplacement.PorteDroite:
				stickerPorteDroite = newSticker;
				break;
			case StickerEmplacement.Coffre:
				stickerCoffre = newSticker;
				break;
			case StickerEmplacement.PorteGauche:
				stickerPorteGauche = newSticker;
				break;
			case StickerEmplacement.Toit:
				stickerToit = newSticker;
				break;
			default:
				Debug.Log("erreur StickerManager>setSelectedSticker>switch");
				break;
		}
		this.applyStickers();
	}
	
	public Emplacement getSelectedEmplacement(){
		return this.selectedEmplacement;
	}
	/// <summary>
	/// Moves the mainAngleView root onto the area's own view by copying both position and rotation,
	/// and swaps the area panel for the sticker panel.
	/// </summary>
	public void setSelectedEmplacement(Emplacement newEmplacement){
		this.selectedEmplacement = newEmplacement;
		this.panelEmplacements.SetActive(false);
		this.panelStickers.SetActive(true);

		//activer vue de l'emplacement ici
		mainAngleView.transform.position = newEmplacement.angleView.transform.position;
		mainAngleView.transform.rotation = newEmplacement.angleView.transform.rotation;

	}
	/// <summary>
	/// Choices not yet saved are thrown away. All drawn stickers are cleared, then getItemFromSave
	/// reloads the slots from PlayerPrefs and draws them again.
	/// </summary>
	public void quitStickerMenu(){

		//desactiver vue de l'emplacement ici
		mainAngleView.transform.position = normalView.transform.position;
		mainAngleView.transform.rotation = normalView.transform.rotation;

		this.emplacementManager.cleanAll();
		this.getItemFromSave();
		this.panelEmplacements.SetActive(true);
		this.panelStickers.SetActive(false);
	}

	public Car getCarVisible(){
		return this.carVisible;
	}

	public void setCarVisible(Car newCar){
		// The last car's stickers are taken off before this car's are loaded.
		this.emplacementManager.cleanAll();
		this.carVisible = newCar;
		// Pairs listItem[i] with listProjector[i] and stops at the shorter array. Items past that
		// length keep whatever projector they had.
		for(int i = 0; i < this.listItem.Length && i < this.emplacementManager.listProjector.Length; i++){
			Sticker thisSticker = (Sticker)this.listItem[i];
			thisSticker.setProjector(this.emplacementManager.listProjector[i]);
		}
		// Resets every slot and loads this car's saved stickers.
		this.initialisation();
	}

	public void cleanSticker(){
		// Reads selectedEmplacement, so an area must have been chosen first. Only that one area is
		// cleared.
		switch(this.selectedEmplacement.stickerEmplacement){
			case StickerEmplacement.Capot:
				emplacementManager.cleanCapot();
				break;
			case StickerEmplacement.Coffre:
				emplacementManager.cleanCoffre();
				break;
			case StickerEmplacement.PorteDroite:
				emplacementManager.cleanPorteDroite();
				break;
			case StickerEmplacement.PorteGauche:
				emplacementManager.cleanPorteGauche();
				break;
			case StickerEmplacement.Toit:
				emplacementManager.cleanToit();
				break;
			default:
				Debug.Log("erreur StickerManager>cleanSticker>switch");
				break;
		}
	}

	/// <summary>
	/// Clears the selected area, then redraws all five areas from the slot fields in a fixed order.
	/// </summary>
	public void applyStickers(){
		this.cleanSticker();
		emplacementManager.applyAll(this.stickerCapot, this.stickerPorteDroite, this.stickerCoffre, this.stickerPorteGauche, this.stickerToit);
	}

	/// <summary>
	/// Repeats one pattern for each area. For example, with car "A" and "A stickerToit" = 2,
	/// stickerToit becomes a copy of listItem[2] and listItem[2] is marked placed, so its OnClick
	/// refuses a second use. A stored index must lie within listItem. The return value is always
	/// null, and the loaded stickers are drawn through applyAll instead.
	/// </summary>
	public override Item getItemFromSave(){
		int indiceSticker;

		if(PlayerPrefs.HasKey(carVisible.getName()+" stickerCapot")){
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerCapot");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerCapot = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerCapot = new Sticker();
				stickerCapot.setIndiceSticker(-1);
			}
		}
		else{
			// A missing key is first written as -1 and saved, so later loads take the HasKey
			// branch. The read right after returns -1, and the slot ends up empty.
			PlayerPrefs.SetInt(carVisible.getName()+" stickerCapot",-1);
			PlayerPrefs.Save();

			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerCapot");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerCapot = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerCapot = new Sticker();
				stickerCapot.setIndiceSticker(-1);
			}

		}

		//PorteDroite
		if(PlayerPrefs.HasKey(carVisible.getName()+" stickerPorteDroite")){
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerPorteDroite");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerPorteDroite = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerPorteDroite = new Sticker();
				stickerPorteDroite.setIndiceSticker(-1);
			}
		}
		else{
			PlayerPrefs.SetInt(carVisible.getName()+" stickerPorteDroite",-1);
			PlayerPrefs.Save();
			
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerPorteDroite");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerPorteDroite = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerPorteDroite = new Sticker();
				stickerPorteDroite.setIndiceSticker(-1);
			}
			
		}

		//Coffre
		if(PlayerPrefs.HasKey(carVisible.getName()+" stickerCoffre")){
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerCoffre");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerCoffre = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerCoffre = new Sticker();
				stickerCoffre.setIndiceSticker(-1);
			}
		}
		else{
			PlayerPrefs.SetInt(carVisible.getName()+" stickerCoffre",-1);
			PlayerPrefs.Save();
			
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerCoffre");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerCoffre = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerCoffre = new Sticker();
				stickerCoffre.setIndiceSticker(-1);
			}
			
		}

		//PorteGauche
		if(PlayerPrefs.HasKey(carVisible.getName()+" stickerPorteGauche")){
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerPorteGauche");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerPorteGauche = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerPorteGauche = new Sticker();
				stickerPorteGauche.setIndiceSticker(-1);
			}
		}
		else{
			PlayerPrefs.SetInt(carVisible.getName()+" stickerPorteGauche",-1);
			PlayerPrefs.Save();
			
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerPorteGauche");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerPorteGauche = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerPorteGauche = new Sticker();
				stickerPorteGauche.setIndiceSticker(-1);
			}
			
		}

		//Toit
		if(PlayerPrefs.HasKey(carVisible.getName()+" stickerToit")){
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerToit");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerToit = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerToit = new Sticker();
				stickerToit.setIndiceSticker(-1);
			}
		}
		else{
			PlayerPrefs.SetInt(carVisible.getName()+" stickerToit",-1);
			PlayerPrefs.Save();
			
			indiceSticker = PlayerPrefs.GetInt(carVisible.getName()+" stickerToit");
			if(indiceSticker != -1){
				Sticker tmpSticker =(Sticker)this.listItem[indiceSticker];
				stickerToit = tmpSticker.getCopy();
				tmpSticker.setPlaced(true);
			}
			else{
				stickerToit = new Sticker();
				stickerToit.setIndiceSticker(-1);
			}
			
		}
		// Draws all five loaded slots at once, after every slot has been set.
		emplacementManager.applyAll(this.stickerCapot, this.stickerPorteDroite, this.stickerCoffre, this.stickerPorteGauche, this.stickerToit);
		return null;
	}

	/// <summary>
	/// Besides building the key, this switches the panels back, writes the five slot indices and
	/// marks each used item placed. It does not call PlayerPrefs.Save;
	/// ValidateSelection.saveSelection calls it right after using the returned "&lt;car name&gt;
	/// Stickers" key.
	/// </summary>
	public override string getStringToSave(){

		this.panelStickers.SetActive(false);
		this.panelEmplacements.SetActive(true);

		PlayerPrefs.SetInt(carVisible.getName()+" stickerCapot", this.stickerCapot.getIndiceSticker());
		if(this.stickerCapot.getIndiceSticker() != -1){
			Sticker tmpSticker =(Sticker)this.listItem[this.stickerCapot.getIndiceSticker()];
			tmpSticker.setPlaced(true);
		}

		PlayerPrefs.SetInt(carVisible.getName()+" stickerPorteDroite", this.stickerPorteDroite.getIndiceSticker());
		if(this.stickerPorteDroite.getIndiceSticker() != -1){
			Sticker tmpSticker =(Sticker)this.listItem[this.stickerPorteDroite.getIndiceSticker()];
			tmpSticker.setPlaced(true);
		}

		PlayerPrefs.SetInt(carVisible.getName()+" stickerCoffre", this.stickerCoffre.getIndiceSticker());
		if(this.stickerCoffre.getIndiceSticker() != -1){
			Sticker tmpSticker =(Sticker)this.listItem[this.stickerCoffre.getIndiceSticker()];
			tmpSticker.setPlaced(true);
		}

		PlayerPrefs.SetInt(carVisible.getName()+" stickerPorteGauche", this.stickerPorteGauche.getIndiceSticker());
		if(this.stickerPorteGauche.getIndiceSticker() != -1){
			Sticker tmpSticker =(Sticker)this.listItem[this.stickerPorteGauche.getIndiceSticker()];
			tmpSticker.setPlaced(true);
		}

		PlayerPrefs.SetInt(carVisible.getName()+" stickerToit", this.stickerToit.getIndiceSticker());
		if(this.stickerToit.getIndiceSticker() != -1){
			Sticker tmpSticker =(Sticker)this.listItem[this.stickerToit.getIndiceSticker()];
			tmpSticker.setPlaced(true);
		}

		return carVisible.getName()+" Stickers";

	}


	/// <summary>
	/// Stickers have no saved selection or unlock step, and Sticker.isItemUnlocked always returns
	/// true.
	/// </summary>
	public override void setSavedSelectedItem() {
	}

	public override void unlockItem(int indexItem) {
	}

	/// <summary>
	/// Index 0 is what ValidateSelection checks for unlock. Each item's index is set to its
	/// position, so the indices saved in PlayerPrefs are positions in listItem.
	/// </summary>
	public override void initialisation() {
		indexSelectedItem = 0;
		for(int i=0; i< listItem.Length; i++){
			Sticker tmpSticker= (Sticker)(listItem[i]);
			tmpSticker.setIndiceSticker(i);
		}
		
		// The slots are emptied before loading, so an area with no saved data ends up blank rather
		// than keeping the previous car's sticker.
		stickerCapot = new Sticker();
		stickerCapot.setIndiceSticker(-1);
		stickerPorteDroite = new Sticker();
		stickerPorteDroite.setIndiceSticker(-1);
		stickerCoffre = new Sticker();
		stickerCoffre.setIndiceSticker(-1);
		stickerPorteGauche = new Sticker();
		stickerPorteGauche.setIndiceSticker(-1);
		stickerToit = new Sticker();
		stickerToit.setIndiceSticker(-1);

		this.getItemFromSave();
	}

	void Start () {
		this.initialisation();
	}
}
