/*
 * Runs a rival car for one mission. Start instantiates its prefab by mission number and puts it in
 * lane[1] at z -30. Update drives it once the GameManager and DataManager on the PanelGame object
 * are found and the game is active and unpaused. starterDepla first carries the car forward past z
 * 80, and after that TransiSpeed moves it back or forth according to the player's speed. The
 * mission is won when its z reaches 0 or less, and while brainF is set, Update picks a
 * neighbouring lane that deplacementLane slides the car into.
 */
using UnityEngine;
using System.Collections;

public class MoveIaEnnemi : MonoBehaviour {
    public static MoveIaEnnemi instance;
    /// <summary>
    /// These are four lane x positions in order. The loops and the end-lane checks use indices 0 to
    /// 3, so the array must keep four entries.
    /// </summary>
    public float[] lane = { -4.5f, -3.5f, 1f, 4.3f};
    public float difficultyBoss = 7.5f;
    GameObject ennemiIA;
    
    public int lifeIa;
     float angleTemp;
     public bool brainD;
     public bool brainG;
     public bool brainF;
    
     float incTabL;
     float currentPos;
     float[] targetPos;
     float diff;
    
     GameObject getPlayer;
     PlayerController getPlayC;

     bool starterTrans;
     GameObject getGManage;
     GameManager getGameM;
    bool found;
    DataManager getMana;

    void Start () {
        
        targetPos = new float[2];
        lifeIa = 2;
        // The mission's number over all maps picks its car; if no case matches, ennemiIA stays
        // null and the next line throws.
        if (MissionManager.instance.numMiss == 5) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M5")) as GameObject;

        } else if (MissionManager.instance.numMiss == 10) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M10")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 15) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M15")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 20) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M20")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 25) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M25")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 30) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M30")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 35) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M35")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 40) {
        ennemiIA = Instantiate(Resources.Load("Ennemi/M40")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 45) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M45")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 46) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M46")) as GameObject;
        }
        else if (MissionManager.instance.numMiss == 50) {
            ennemiIA = Instantiate(Resources.Load("Ennemi/M50")) as GameObject;
        }


        
        currentPos = lane[1];
        ennemiIA.transform.position = new Vector3(currentPos, ennemiIA.transform.position.y, -30);
        
        
               
        brainF=false;
        brainG = false;
        brainD = false;
        
        starterTrans = true;

        
        getGManage = GameObject.FindWithTag ("PanelGame");
       getPlayer = GameObject.FindWithTag("Player");
        
        
        found = false;
		
		// find left and right target
        for (int i = 0; i < 4; i++) {
            if (i != 0 && i != 3 && currentPos == lane[i]) {
                targetPos[0] = lane[i-1];
                targetPos[1] = lane[i+1];
            }
        }


        
    }

    void Update() {
        if (!found) {
            getPlayer = GameObject.FindWithTag("Player");
        }
        if (getPlayer != null) {
            found = true;
             getPlayC = getPlayer.GetComponent<PlayerController>();
            getGameM = getGManage.GetComponent<GameManager>();
            getMana = getGManage.GetComponent <DataManager>();
        }


        if (getGameM != null && !getGameM.gamePaused && getGameM.gameActive) {
            
            if (!starterTrans) {
                StopCoroutine(starterDepla());
                // StartCoroutine runs a coroutine up to its first yield at once, so each frame's
                // call moves the car one step immediately. The WaitForSeconds in TransiSpeed only
                // leaves that frame's coroutine pending before it ends.
                StartCoroutine(TransiSpeed());
                // Once the start phase is over, the car dropping to z 0 or below records Ia_1_done
                // and wins the game.
                if (ennemiIA.transform.position.z <= 0) {
                    getMana.Ia_1_done = true;
                    getGameM.WinGame();
                }
            }
            else {
                StartCoroutine(starterDepla());
            }
            

            // At lane[0] the car always moves to targetPos[1], and at lane[3] always to
            // targetPos[0]. In a middle lane, brainG alone or with brainD sends it to
            // targetPos[1], while brainD alone or neither flag sends it to targetPos[0].
            if (brainF) {

                if (brainD && !brainG && currentPos != lane[3] && currentPos != lane[0]) {
                    deplacementLane(targetPos[0],Vector3.down);
                }
                else if (!brainD && brainG && currentPos != lane[3] && currentPos != lane[0]) {
                    deplacementLane(targetPos[1], Vector3.up);
                }
                else if (brainG && brainD && currentPos != lane[3] && currentPos != lane[0]) {
                    deplacementLane(targetPos[1], Vector3.up);
                }
                else if (brainD && !brainG && currentPos == lane[0]) {
                    deplacementLane(targetPos[1], Vector3.up);
                }
                else if (!brainD && brainG && currentPos == lane[0]) {
                    deplacementLane(targetPos[1], Vector3.up);
                }
                else if (!brainD && !brainG && currentPos == lane[0]) {
                    deplacementLane(targetPos[1], Vector3.up);
                }
                else if (brainD && brainG && currentPos == lane[0]) {
                    deplacementLane(targetPos[1], Vector3.up);
                }
                else if (brainD && !brainG && currentPos == lane[3]) {
                    deplacementLane(targetPos[0], Vector3.down);
                }
                else if (!brainD && brainG && currentPos == lane[3]) {
                    deplacementLane(targetPos[0], Vector3.down);
                }
            else if (!brainD && !brainG && currentPos == lane[3]) {
                deplacementLane(targetPos[0], Vector3.down);
                }
                else if (brainD && brainG && currentPos == lane[3]) {
                    deplacementLane(targetPos[0], Vector3.down);
                }
                else if (!brainD && !brainG && currentPos != lane[0] && currentPos != lane[3]) {
                    deplacementLane(targetPos[0], Vector3.down);
                }






                

            }
        }
    }

    /// <summary>
    /// Stops every coroutine on this component, including pending TransiSpeed ones.
    /// </summary>
    public void StopCorou() {
        StopAllCoroutines();
    }

    /// <summary>
    /// Removes the car object only when lifeIa is 0; Start sets it to 2.
    /// </summary>
    void Destruction() {
        if (lifeIa == 0) {
            Destroy(ennemiIA);
        }
    }

    void deplacementLane(float target, Vector3 rot) {

        // Lerp closes a fixed share of the remaining gap each frame. At 60 frames per second, 7.5
        // * deltaTime is 0.125, so 12.5% per frame, or about 14% once the player goes 85 or
        // faster.
        if (getPlayC.totalSpeed() < 85) {
            ennemiIA.transform.localPosition = new Vector3(Mathf.Lerp(ennemiIA.transform.localPosition.x, target, 7.5f * Time.deltaTime), ennemiIA.transform.localPosition.y, ennemiIA.transform.localPosition.z);

        }
        else {
            ennemiIA.transform.localPosition = new Vector3(Mathf.Lerp(ennemiIA.transform.localPosition.x, target, 8.5f * Time.deltaTime), ennemiIA.transform.localPosition.y, ennemiIA.transform.localPosition.z);
        }
       
        diff = Mathf.Abs(ennemiIA.transform.localPosition.x - target);
        // Within 0.5 units the car snaps onto the lane and clears all three flags, so the move
        // ends until brainF is set again. Neighbours are then recomputed with clamped indices: at
        // lane[3], targetPos becomes lane[2] and lane[3].
        if (diff < 0.5f) {
            ennemiIA.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
            ennemiIA.transform.localPosition = new Vector3(target, ennemiIA.transform.localPosition.y, ennemiIA.transform.localPosition.z);
            currentPos = target;
            brainG = false;
            brainD = false;
            brainF = false;


            for (int i = 0; i < 4; i++) {
                if (currentPos == lane[i]) {
                    targetPos[0] = lane[Mathf.Max(i - 1, 0)];
                    targetPos[1] = lane[Mathf.Min(i + 1, 3)];
                }
            }
        }
    }

    public IEnumerator TransiSpeed() {
        

        // Above z 65 the car backs off at 8 units a second with no wait. Otherwise a player over
        // 110 pushes it back at difficultyBoss units a second, and a slower player lets it creep
        // forward at 1.5 until z 65.
        int moveType;

        if (ennemiIA.transform.position.z > 65f) {
              ennemiIA.transform.Translate(Vector3.back *Time.deltaTime *8f);

            moveType = 0;
        }
        else if (getPlayC.totalSpeed() > 110) {
            moveType = 1;
        }
        else {
            moveType = 2;
        }


        switch (moveType) {
            case 0:

                break;
            case 1:
                ennemiIA.transform.Translate(Vector3.back * Time.deltaTime * difficultyBoss);


                yield return new WaitForSeconds(3);

                break;
            case 2:
                if (ennemiIA.transform.position.z < 65f) {
                    ennemiIA.transform.Translate(Vector3.forward * Time.deltaTime * 1.5f);

                }
                
              

                yield return new WaitForSeconds(3);
                break;



        }

    }

    public IEnumerator starterDepla() {

        // The car moves forward at 25 units a second on each call while starterTrans holds, and
        // passing z 80 ends the start phase for good.
        ennemiIA.transform.Translate(Vector3.forward * Time.deltaTime * 25);

        if (ennemiIA.transform.position.z > 80f) {
            starterTrans = false;
        }
        yield return 0;
    }

   

    
}
