/*
 * Sets up the InfiniteObjectManager on the same object in Awake, from two saved preferences.
 * 'CarteSelect' picks which SceneObject set is copied into a new scenes array. 'choixSens' picks
 * the obstacle set and which of the three lane generators are enabled. A value matching no branch
 * leaves that part of the manager unchanged.
 */
using UnityEngine;
public class SelectionObstacleAndSceneObj : MonoBehaviour {

    InfiniteObjectManager getManage;

    public SceneObject[] parisObj;
    public SceneObject[] a3Obj;
    public SceneObject[] periphSudObj;
    public SceneObject[] periphNordObj;
    public SceneObject[] a14Obj;

    public ObstacleObject[] obstacleObj;
	// Use this for initialization

	void Awake () {

        getManage = transform.GetComponent<InfiniteObjectManager>();
        // The map keys do not follow the field names one to one: 'A4' loads a3Obj and 'A3' loads
        // a14Obj. These are separate ifs, but only one key can match.
        if (PlayerPrefs.GetString("CarteSelect") == "A4") {
            // A new array is built, so the manager does not share the serialized array, and
            // changing scenes leaves a3Obj unchanged.
            getManage.scenes = new SceneObject[a3Obj.Length];
            for (int i = 0; i < a3Obj.Length; i++) {
                getManage.scenes[i] = a3Obj[i];
            }
        }
        if(PlayerPrefs.GetString("CarteSelect") == "Paris") {
            getManage.scenes = new SceneObject[parisObj.Length];
        for(int i = 0; i < parisObj.Length; i++) {
            getManage.scenes[i] = parisObj[i];
            }
        }
        if (PlayerPrefs.GetString("CarteSelect") == "PeriphSud") {
            getManage.scenes = new SceneObject[periphSudObj.Length];
            for (int i = 0; i < periphSudObj.Length; i++) {
                getManage.scenes[i] = periphSudObj[i];
            }
        }
        if (PlayerPrefs.GetString("CarteSelect") == "PeriphNord") {
            getManage.scenes = new SceneObject[periphNordObj.Length];
            for (int i = 0; i < periphNordObj.Length; i++) {
                getManage.scenes[i] = periphNordObj[i];
            }
        }
        if (PlayerPrefs.GetString("CarteSelect") == "A3") {
            getManage.scenes = new SceneObject[a14Obj.Length];
            for (int i = 0; i < a14Obj.Length; i++) {
                getManage.scenes[i] = a14Obj[i];
            }
        }


        // Mode 1 takes its obstacles from obstacleObj and turns on only the secLane generator.
        if(PlayerPrefs.GetInt("choixSens") == 1)
        {
            getManage.obstacles = new ObstacleObject[obstacleObj.Length];
            GameObject.FindWithTag("secLane").GetComponent<implementationTestSecLane>().enabled = true;
            GameObject.FindWithTag("firstlane").GetComponent<implementationTestFirstLane>().enabled = false;
            GameObject.FindWithTag("secLaneSc").GetComponent<implementationTestSecLaneSC>().enabled = false;
            for(int i =0; i< obstacleObj.Length; i++){
            getManage.obstacles[i] = obstacleObj[i];
            }

        }
        else if(PlayerPrefs.GetInt("choixSens") == 2)
        {
            // Mode 2 drops all obstacles and runs both the secLane and firstlane generators.
            getManage.obstacles = new ObstacleObject[0];
            GameObject.FindWithTag("secLane").GetComponent<implementationTestSecLane>().enabled = true;
            GameObject.FindWithTag("firstlane").GetComponent<implementationTestFirstLane>().enabled = true;
            GameObject.FindWithTag("secLaneSc").GetComponent<implementationTestSecLaneSC>().enabled = false;
        }
        else if(PlayerPrefs.GetInt("choixSens") == 3)
        {
            // Mode 3 takes its obstacles from obstacleObj again and turns on only the secLaneSc
            // generator.
            GameObject.FindWithTag("firstlane").GetComponent<implementationTestFirstLane>().enabled = false;
            GameObject.FindWithTag("secLaneSc").GetComponent<implementationTestSecLaneSC>().enabled = true;
            GameObject.FindWithTag("secLane").GetComponent<implementationTestSecLane>().enabled = false;
            getManage.obstacles = new ObstacleObject[obstacleObj.Length];
            
            for (int i = 0; i < obstacleObj.Length; i++) {
                getManage.obstacles[i] = obstacleObj[i];
            }
        }
	}
	

}
