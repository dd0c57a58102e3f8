/*
 * Each physics step, adds a speed bonus to the shared DataManager and shows the max-speed GUI
 * while the player drives fast, hiding it otherwise. The player is looked up by tag until found,
 * and no bonus is added before then; Start needs an object tagged PanelGame.
 */
using UnityEngine;

public class BonusMaxVitesse : MonoBehaviour
{

    public float bonusScore = 0.2f;
    private DataManager dataM;
    private GameObject panelGame;
    private GUIManager guiManage;
    private PlayerController playerController;

    // Use this for initialization
    void Start()
    {
        panelGame = GameObject.FindWithTag("PanelGame");
        dataM = panelGame.GetComponent<DataManager>();
        guiManage = panelGame.GetComponent<GUIManager>();
    }

    void FixedUpdate()
    {
        if (playerController == null)
        {
            GameObject player = GameObject.FindWithTag("Player");
            if (player != null)
                playerController = player.GetComponent<PlayerController>();
        }
        else
        {
            // Tiers are checked from fastest down, so only the highest match applies: at speed 250
            // with bonusScore 0.2, each step adds 0.4; at 120 or below nothing is added.
            if (playerController.totalSpeed() > 300)
            {
                dataM.bonusMaxSpeed += bonusScore * 3.0f;
                guiManage.showGUI(GUIState.maxVit);
            }
            else if (playerController.totalSpeed() > 200)
            {
                dataM.bonusMaxSpeed += bonusScore * 2.0f;
                guiManage.showGUI(GUIState.maxVit);
            }
            else if (playerController.totalSpeed() > 120)
            {
                dataM.bonusMaxSpeed += bonusScore * 1.5f;
                guiManage.showGUI(GUIState.maxVit);
            }
            else
            {
                guiManage.desactivMaxVit();
            }
        }
    }
}
