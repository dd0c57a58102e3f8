/*
 * Spawns and recycles MoveCarSC-driven cars in the lanes at x 1.5 and 4.5 from a pool made once at
 * Start. popCar instantiates nbCarAPop random models from the carList names in Resources,
 * staggered ahead on z, and FixedUpdate relaunches every pooled car a wall trigger has deactivated
 * while the game is active. Unlike the two other spawners, most models here face yaw 180 and only
 * the pickup faces yaw 0. The offset increment grows 25 to 60 per car, falls to 20 after every
 * sixth respawn and to 0 beyond 250.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class implementationTestSecLaneSC : MonoBehaviour
{
    public static implementationTestSecLaneSC instance;

    private float increment;
    private string[] carList;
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
        // carList is filled before popCar, which indexes it.
        addCarList();

        // The GameManager singleton must already be set; FixedUpdate reads its gameActive every
        // step.
        getManage = GameManager.instance;
        objectPool = new List<GameObject>();

        popCar();
    }

    void FixedUpdate()
    {
        if (getManage.gameActive)
        {
            // Cars turned off by WallCollider or wallcollider1F with setLaunch(false) are the ones
            // picked up here.
            var lstInactive = objectPool.Where(n => n.activeSelf == false);
            foreach (GameObject c in lstInactive)
            {
                if (!c.activeSelf)
                {
                    for (int i = 0; i < carList.Length; i++)
                    {
                        // The ds5 (index 3) returns to the origin at yaw 180, the pickup to y 0.65
                        // at yaw 0, and the others to y 0.55 at yaw 180; names carry the "(Clone)"
                        // suffix, and positionCar keeps this y.
                        if (c.name == carList[3] + "(Clone)")
                        {
                            c.transform.position = new Vector3(0, 0, 0);
                            c.transform.eulerAngles = new Vector3(0f, 180f, 0f);
                        }
                        else
                        {
                            if (c.name == carList[1] + "(Clone)")
                            {
                                c.transform.position = new Vector3(0, .65f, 0);
                                c.transform.eulerAngles = new Vector3(0f, 0f, 0f);

                            }
                            else
                            {
                                c.transform.position = new Vector3(0, .55f, 0);
                                c.transform.eulerAngles = new Vector3(0f, 180f, 0f);
                            }
                        }
                    }
                    // For example an offset of 120 plus 50 is 170, giving z 320.
                    increment += Random.Range(25f, 60f);
                    positionCar(c, increment);
                    c.SetActive(true);
                    c.GetComponent<MoveCarSC>().setLaunch(true);
                    c.GetComponent<MeshRenderer>().materials[1].SetColor("_Color_car", new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f)));
                    // The sixth respawn in a row resets the offset to 20, so the next car lands
                    // between z 195 and 230.
                    if (nbRespawn >= 5)
                    {
                        increment = 20;
                        nbRespawn = 0;
                    }
                    else
                    {
                        nbRespawn++;
                    }
                }
            }

            // Past 250 the offset restarts at 0; for example 230 + 45 = 275 puts that car at z 425
            // and the next one between z 175 and 210.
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
            // r ranges from 0 to 5, as the int overload of Random.Range excludes its upper bound.
            int r = Random.Range(0, 6);
            string namCar = carList[r];
            increment += Random.Range(25f, 60f);
            car = Instantiate(Resources.Load(namCar)) as GameObject;
            positionCar(car, increment);
            car.transform.parent = transform;
            if (car.name == carList[3] + "(Clone)")
            {
                // Yaw -180 here and 180 in FixedUpdate give the ds5 the same heading.
                car.transform.eulerAngles = new Vector3(0f, -180f, 0f);
            }
            else
            {
                if (car.name == carList[1] + "(Clone)")
                {
                    car.transform.eulerAngles = new Vector3(0f, 0f, 0f);

                }
                else
                {
                    car.transform.eulerAngles = new Vector3(0f, 180f, 0f);
                }
            }
            car.GetComponent<MoveCarSC>().setLaunch(true);
            car.GetComponent<MeshRenderer>().materials[1].SetColor("_Color_car", new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f)));
            car.SetActive(true);
            objectPool.Add(car);
        }
        // Respawns resume from offset 50.
        increment = 50f;
    }

    void addCarList()
    {
        carList = new string[10];
        carList[0] = "movingObstacleSecLaneSC";
        carList[1] = "Pickup_IG_obs2LSC";
        carList[2] = "citroen_c2_obs2LSC";
        carList[3] = "citroen_ds5_obs2LSC";
        carList[4] = "FIAT_2010_obs2LSC";
        carList[5] = "Ford_obs2LSC";
        carList[6] = "Smart_obs2LSC";

    }

    void positionCar(GameObject car, float inc)
    {
        // z is 150 plus the running offset, for example inc 85 gives 235; x is 1.5 or 4.5 on a
        // coin flip, the same pair as SwitchingLane's outgoing defaults.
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

        car.transform.position = new Vector3(chooseX, car.transform.position.y, chooseZ);
    }
}
