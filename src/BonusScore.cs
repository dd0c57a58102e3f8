/*
 * Scores near-passes: when the player, at speed 100 or more during an active game, enters the
 * trigger of an obstacle or lane car, it adds a bonus to the shared DataManager, grows a combo
 * multiplier, counts passes made against traffic and launches a floating popup. Each combo hit
 * restarts a two-second window that keeps the multiplier alive, and Update drops it back to 1 once
 * the window lapses. Start caches the PanelGame DataManager and the GUIManager instance.
 */
using UnityEngine;

public class BonusScore : MonoBehaviour
{
    public int bonusScore = 10;
    /// <summary>
    /// Slot 0 holds the name of the last car scored and slot 1 the newly entered one, so repeated
    /// triggers from one car are told apart by name.
    /// </summary>
    private string[] alreadygive = new string[2];
    private bool pass;
    private int comboInc = 0;
    private DataManager dataM;
    private GameObject panelGame;
    private float endTime = 0;
    private float timeLeft = 0;
    public int countBonus = 0;
    /// <summary>
    /// Combo multiplier, from 1 up to a cap of 10, applied to bonusScore after a cast to int.
    /// </summary>
    private float increasecombo;
    private bool searchDone = false;
    public int carTouchContreSens = 0;
    public int bonusAffiche = 0;
    public float valPourcent = 2f;
    private GUIManager guiManage;

    // Use this for initialization
    void Start()
    {
        countBonus = 0;
        carTouchContreSens = 0;
        comboInc = 50;
        panelGame = GameObject.FindWithTag("PanelGame");
        dataM = panelGame.GetComponent<DataManager>();
        pass = true;
        endTime = Time.time + 2f;
        increasecombo = 1f;
        guiManage = GUIManager.instance;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (GameManager.instance.gameActive && PlayerController.instance.totalSpeed() >= 100)
        {
            if (other.tag == "obstacle" || other.tag == "carSecLane" || other.tag == "carFirstLane" || other.tag == "carSecLaneSC")
            {
                if (alreadygive[0] == null)
                {
                    alreadygive[0] = other.name;
                    comboInc = dataM.comboInc;

                    // Once the shared combo counter reaches 100, the multiplier rises before it is
                    // used, so the first combo hit already pays double: with bonusScore 10 and
                    // multiplier 1 it becomes 2 and awards 20, and at the cap it awards 100.
                    if (comboInc >= 100)
                    {
                        if (increasecombo < 10)
                        {
                            increasecombo++;
                        }
                        dataM.comboMulti = increasecombo;
                        dataM.addToBonus(bonusScore * (int)increasecombo, 0);
                        bonusAffiche = (int)(bonusScore * increasecombo);
                        endTime = Time.time + 2f;
                        guiManage.showGUI(GUIState.Combo);
                        dataM.onCombo = true;
                        popUp();
                    }
                    else
                    {
                        comboInc = 0;
                        dataM.addToBonus(bonusScore, 0);
                        bonusAffiche = (int)(bonusScore * increasecombo);
                        popUp();
                    }

                    // The shared counter grows by 50 on every scoring pass, combo or not.
                    dataM.comboInc = dataM.comboInc + 50;
                    countBonus++;
                    dataM.nbBonusGet = countBonus;

                    // A player x position between -5.2 and -1 counts the pass as made against
                    // traffic.
                    if (PlayerController.instance.positiXPlaye < -1 && PlayerController.instance.positiXPlaye > -5.2f)
                    {
                        carTouchContreSens++;
                    }

                    dataM.bonusContreSens = carTouchContreSens;
                }
                else
                {
                    alreadygive[1] = other.name;
                    // A different car scores and becomes the previous one. The same car empties
                    // both slots without scoring.
                    if (alreadygive[0] != alreadygive[1])
                    {
                        comboInc = dataM.comboInc;

                        if (comboInc >= 100)
                        {
                            if (increasecombo < 10)
                            {
                                increasecombo++;
                            }
                            dataM.comboMulti = increasecombo;
                            dataM.addToBonus(bonusScore * (int)increasecombo, 0);
                            bonusAffiche = (int)(bonusScore * increasecombo);
                            endTime = Time.time + 2f;
                            guiManage.showGUI(GUIState.Combo);
                            dataM.onCombo = true;
                            popUp();
                        }
                        else
                        {
                            comboInc = 0;
                            dataM.addToBonus(bonusScore, 0);
                            bonusAffiche = (int)(bonusScore * increasecombo);
                            popUp();
                        }

                        dataM.comboInc = dataM.comboInc + 50;
                        countBonus++;
                        dataM.nbBonusGet = countBonus;

                        if (PlayerController.instance.positiXPlaye < -1 && PlayerController.instance.positiXPlaye > -5.2f)
                        {
                            carTouchContreSens++;
                        }

                        dataM.bonusContreSens = carTouchContreSens;

                        alreadygive[0] = other.name;
                        alreadygive[1] = null;
                    }
                    else
                    {
                        // After clearing, the next trigger from any car, this same one included,
                        // takes the first-slot path and scores.
                        alreadygive[0] = null;
                        alreadygive[1] = null;
                    }
                }
            }
        }
    }

    void Update()
    {
        // Once two seconds pass without a combo hit, this runs every frame, resetting the
        // multiplier and hiding the combo GUI.
        timeLeft = endTime - Time.time;

        if (timeLeft <= 0)
        {
            timeLeft = 0;
            comboInc = 0;
            increasecombo = 1;
            GUIManager.instance.desactivCombo();
        }

        // pass is reset each frame, so popUp launches at most one popup per frame; later scores in
        // the same frame still count but show no popup.
        if (!pass)
        {
            pass = true;
        }
    }

    void popUp()
    {
        if (pass)
        {
            GameObject df = GameObject.FindWithTag("bonusP");
            (df.GetComponent<DriverFloatingBonus>()).launchPopup(bonusAffiche);
            pass = false;
        }
    }
}
