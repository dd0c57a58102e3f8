/*
 * Places sticker decals on five body slots: capot, porteDroite, coffre, porteGauche and toit. Each
 * slot has a Sticker record, and an index of -1 means the slot is empty. Applying a record copies
 * the slot transform's position, rotation and localScale onto the sticker's projector, then asks
 * RuntimeDecalsUpdater to rebuild it. Cleaning a slot parks the projector at trash, marks the
 * matching item in stickerManager.listItem as not placed, resets the index to -1 and hands the
 * record back to StickerManager. Start must run before cleanAll or applyAll, since it creates the
 * records they read.
 */
using UnityEngine;

public class EmplacementManager : MonoBehaviour {

    public static EmplacementManager instance;
    public StickerManager stickerManager;
    public Transform capot;
    public Transform porteDroite;
    public Transform coffre;
    public Transform porteGauche;
    public Transform toit;
    public Transform trash;
    public RuntimeDecalsUpdater runtimeDecalsUpdater;
    public DS_DecalProjector[] listProjector;
    /// <summary>
    /// Current record for each slot; -1 in its index means the slot holds no sticker.
    /// </summary>
    private Sticker stickerCapot;
    private Sticker stickerPorteDroite;
    private Sticker stickerCoffre;
    private Sticker stickerPorteGauche;
    private Sticker stickerToit;
    
    public void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // Every slot starts as an empty record, so cleanAll touches nothing until applyAll
        // supplies real records.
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
    }

    public void cleanAll()
    {
        // Only occupied slots are cleaned, and each clean method also checks the index for itself.
        if (stickerCapot.getIndiceSticker() != -1)
            cleanCapot();
        if (stickerPorteDroite.getIndiceSticker() != -1)
            cleanPorteDroite();
        if (stickerCoffre.getIndiceSticker() != -1)
            cleanCoffre();
        if (stickerPorteGauche.getIndiceSticker() != -1)
            cleanPorteGauche();
        if (stickerToit.getIndiceSticker() != -1)
            cleanToit();
    }

    public void cleanCapot()
    {
        if (stickerCapot.getIndiceSticker() == -1)
            return;

        // The projector is moved to the trash transform, then UpdateProjector is called so the
        // decal follows the move.
        stickerCapot.getProjector().transform.position = trash.position;
        runtimeDecalsUpdater.UpdateProjector(stickerCapot.getProjector());
        // The index is used to find the placed item before it is reset to -1; reversing the two
        // steps would look up listItem[-1] and throw.
        Sticker sticker = (Sticker)stickerManager.listItem[stickerCapot.getIndiceSticker()];
        sticker.setPlaced(false);
        stickerCapot.setIndiceSticker(-1);
        // The cleared record is passed back so StickerManager also sees the slot as empty.
        stickerManager.setStickerCapot(stickerCapot);
    }
    /// <summary>
    /// Same steps as cleanCapot, for the porteDroite slot; the three methods below repeat them for
    /// coffre, porteGauche and toit.
    /// </summary>
    public void cleanPorteDroite()
    {
        if (stickerPorteDroite.getIndiceSticker() == -1)
            return;

        stickerPorteDroite.getProjector().transform.position = trash.position;
        runtimeDecalsUpdater.UpdateProjector(stickerPorteDroite.getProjector());
        Sticker sticker = (Sticker)stickerManager.listItem[stickerPorteDroite.getIndiceSticker()];
        sticker.setPlaced(false);
        stickerPorteDroite.setIndiceSticker(-1);
        stickerManager.setStickerPorteDroite(stickerPorteDroite);
    }
    public void cleanCoffre()
    {
        if (stickerCoffre.getIndiceSticker() == -1)
            return;

        stickerCoffre.getProjector().transform.position = trash.position;
        runtimeDecalsUpdater.UpdateProjector(stickerCoffre.getProjector());
        Sticker sticker = (Sticker)stickerManager.listItem[stickerCoffre.getIndiceSticker()];
        sticker.setPlaced(false);
        stickerCoffre.setIndiceSticker(-1);
        stickerManager.setStickerCoffre(stickerCoffre);
    }
    public void cleanPorteGauche()
    {
        if (stickerPorteGauche.getIndiceSticker() == -1)
            return;

        stickerPorteGauche.getProjector().transform.position = trash.position;
        runtimeDecalsUpdater.UpdateProjector(stickerPorteGauche.getProjector());
        Sticker sticker = (Sticker)stickerManager.listItem[stickerPorteGauche.getIndiceSticker()];
        sticker.setPlaced(false);
        stickerPorteGauche.setIndiceSticker(-1);
        stickerManager.setStickerPorteGauche(stickerPorteGauche);
    }
    public void cleanToit()
    {
        if (stickerToit.getIndiceSticker() == -1)
            return;

        stickerToit.getProjector().transform.position = trash.position;
        runtimeDecalsUpdater.UpdateProjector(stickerToit.getProjector());
        Sticker sticker = (Sticker)stickerManager.listItem[stickerToit.getIndiceSticker()];
        sticker.setPlaced(false);
        stickerToit.setIndiceSticker(-1);
        stickerManager.setStickerToit(stickerToit);
    }

    /// <summary>
    /// All five records are replaced by the given references. Only those with an index other than
    /// -1 have their projectors moved; the rest are stored but left where they are.
    /// </summary>
    public void applyAll(Sticker newStickerCapot, Sticker newStickerPorteDroite, Sticker newStickerCoffre, Sticker newStickerPorteGauche,
         Sticker newStickerToit)
    {
        stickerCapot = newStickerCapot;
        stickerPorteDroite = newStickerPorteDroite;
        stickerCoffre = newStickerCoffre;
        stickerPorteGauche = newStickerPorteGauche;
        stickerToit = newStickerToit;

        if (stickerCapot.getIndiceSticker() != -1)
            applyCapot(stickerCapot);
        if (stickerPorteDroite.getIndiceSticker() != -1)
            applyPorteDroite(stickerPorteDroite);
        if (stickerCoffre.getIndiceSticker() != -1)
            applyCoffre(stickerCoffre);
        if (stickerPorteGauche.getIndiceSticker() != -1)
            applyPorteGauche(stickerPorteGauche);
        if (stickerToit.getIndiceSticker() != -1)
            applyToit(stickerToit);
    }

    /// <summary>
    /// Position and rotation are copied in world space and scale as localScale. UpdateProjector
    /// then rebuilds the decal at the new place.
    /// </summary>
    public void applyCapot(Sticker sticker)
    {
        sticker.getProjector().transform.position = capot.position;
        sticker.getProjector().transform.rotation = capot.rotation;
        sticker.getProjector().transform.localScale = capot.localScale;
        runtimeDecalsUpdater.UpdateProjector(sticker.getProjector());
    }
    /// <summary>
    /// Same as applyCapot, using the porteDroite transform; the methods below do the same for
    /// porteGauche, coffre and toit.
    /// </summary>
    public void applyPorteDroite(Sticker sticker)
    {
        sticker.getProjector().transform.position = porteDroite.position;
        sticker.getProjector().transform.rotation = porteDroite.rotation;
        sticker.getProjector().transform.localScale = porteDroite.localScale;
        runtimeDecalsUpdater.UpdateProjector(sticker.getProjector());
    }
    public void applyPorteGauche(Sticker sticker)
    {
        sticker.getProjector().transform.position = porteGauche.position;
        sticker.getProjector().transform.rotation = porteGauche.rotation;
        sticker.getProjector().transform.localScale = porteGauche.localScale;
        runtimeDecalsUpdater.UpdateProjector(sticker.getProjector());
    }
    public void applyCoffre(Sticker sticker)
    {
        sticker.getProjector().transform.position = coffre.position;
        sticker.getProjector().transform.rotation = coffre.rotation;
        sticker.getProjector().transform.localScale = coffre.localScale;
        runtimeDecalsUpdater.UpdateProjector(sticker.getProjector());
    }
    public void applyToit(Sticker sticker)
    {
        sticker.getProjector().transform.position = toit.position;
        sticker.getProjector().transform.rotation = toit.rotation;
        sticker.getProjector().transform.localScale = toit.localScale;
        runtimeDecalsUpdater.UpdateProjector(sticker.getProjector());
    }
}
