/*
 * Spawns and recycles MoveCar-driven cars in the lanes at x 1.5 and 4.5 from a fixed pool. Start
 * builds the prefab name list, and popCar instantiates nbCarAPop random models from Resources,
 * each further ahead on z than the last, into objectPool. While the game is active, FixedUpdate
 * relaunches every pooled car a wall trigger has switched off, after resetting its height and
 * heading by model and moving it ahead. The shared offset increment grows by 25 to 60 per car,
 * drops to 20 after every sixth respawn and to 0 once it passes 250.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class implementationTestSecLane : MonoBehaviour
{
    public static implementationTestSecLane instance;

    private float increment;
    private string[] listCarName;
    private int nbRespawn;
    private float chooseZ;
    private int tempNameN;
    private MoveCar tmpCar;
    private int alea;
    private string namCar;
    private GameObject car;
    private bool chooseVa;
    private float chooseX;
    private List<GameObject> objectPool;
    private GameManager getManage;

    public int nbCarAPop;

    // Use this for initialization
    void Start()
    {
        nbRespawn = 0;
        increment = 0f;
        addCarList();

        // GameManager.instance is read once here, so it must exist before this Start; FixedUpdate
        // then checks gameActive on it every physics step.
        getManage = GameManager.instance;
        objectPool = new List<GameObject>();

        popCar();
    }

    void FixedUpdate()
    {
        if (getManage.gameActive)
        {
            // The pool is not resized after popCar; only cars deactivated by a wall trigger match
            // this filter.
            var lstInactive = objectPool.Where(n => n.activeSelf == false);
            foreach (GameObject c in lstInactive)
            {
                if (!c.activeSelf)
                {
                    for (int i = 0; i < listCarName.Length; i++)
                    {
                        // Names are matched with the "(Clone)" suffix Instantiate adds. In this
                        // list the ds5 is index 3 and goes to the origin, the pickup sits at y
                        // 0.65 turned 180 degrees, and the others at y 0.55; positionCar keeps
                        // this y and only sets x and z.
                        if (c.name == listCarName[3] + "(Clone)")
                        {
                            c.transform.position = new Vector3(0, 0, 0);
                            c.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                        }
                        else
                        {
                            if (c.name == listCarName[1] + "(Clone)")
                            {
                                c.transform.position = new Vector3(0, .65f, 0);
                                c.transform.eulerAngles = new Vector3(0f, -180f, 0f);

                            }
                            else
                            {
                                c.transform.position = new Vector3(0, .55f, 0);
                                c.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                            }
                        }
                    }
                    // For example an offset of 60 plus 30 gives 90, so the car goes to z 240.
                    increment += Random.Range(25f, 60f);
                    positionCar(c, increment);
                    c.SetActive(true);
                    c.GetComponent<MeshRenderer>().materials[1].SetColor("_Color_car", new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f)));
                    c.GetComponent<MoveCar>().setLaunch(true);
                    if (nbRespawn >= 5)
                    {
                        // The sixth respawn in a row resets the offset to 20, so the next car
                        // appears between z 195 and 230.
                        increment = 20;
                        nbRespawn = 0;
                    }
                    else
                    {
                        nbRespawn++;
                    }
                }
            }

            // An offset above 250 restarts at 0 after the pass over the pool, and the next car
            // lands between z 175 and 210.
            if (increment > 250)
            {
                increment = 0;
            }
        }
    }

    void popCar()
    {
        for (int i = 0; i < nbCarAPop; i++)
        {
            // The int overload of Random.Range excludes 6, giving indexes 0 through 5 of
            // listCarName.
            int r = Random.Range(0, 6);
            string namCar = listCarName[r];
            increment += Random.Range(25f, 60f);
            car = Instantiate(Resources.Load(namCar)) as GameObject;
            positionCar(car, increment);
            car.transform.parent = transform;
            if (car.name == listCarName[3] + "(Clone)")
            {
                car.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            }
            else
            {
                if (car.name == listCarName[1] + "(Clone)")
                {
                    car.transform.eulerAngles = new Vector3(0f, -180f, 0f);

                }
                else
                {
                    car.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                }
            }
            // setLaunch(true) arms MoveCar; WallCollider and wallcollider1F call setLaunch(false)
            // when they deactivate the car.
            car.GetComponent<MoveCar>().setLaunch(true);
            car.GetComponent<MeshRenderer>().materials[1].SetColor("_Color_car", new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f)));
            car.SetActive(true);
            objectPool.Add(car);
        }
        // Respawns continue from offset 50, not from where the initial cars ended.
        increment = 50f;
    }

    void addCarList()
    {
        // Ten slots of which seven are filled; entries 1 and 3 get their own placement in
        // FixedUpdate and popCar.
        listCarName = new string[10];
        listCarName[0] = "movingObstacleSecLane";
        listCarName[1] = "Pickup_IG_obs2L";
        listCarName[2] = "citroen_c2_obs2L";
        listCarName[3] = "citroen_ds5_obs2L";
        listCarName[4] = "FIAT_2010_obs2L";
        listCarName[5] = "Ford_obs2L";
        listCarName[6] = "Smart_obs2L";

    }

    /// <summary>
    /// Places a car 150 plus inc ahead at x 1.5 or 4.5, the lanes that SwitchingLane tests.
    /// </summary>
    void positionCar(GameObject car, float inc)
    {
        chooseZ = 150f + inc;
        chooseVa = Random.value > .5f;

        if (!chooseVa)
        {
            chooseX = 1.5f;
        }
        else
        {
            chooseX = 4.5f;
        }

        // Keeps the car's current y, which FixedUpdate has just set per model.
        car.transform.position = new Vector3(chooseX, car.transform.position.y, chooseZ);
    }
}
