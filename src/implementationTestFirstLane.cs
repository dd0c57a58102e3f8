/*
 * Spawns and recycles the cars in the lanes at x -1.5 and -4.5 from a fixed pool. Start fills the
 * prefab name list, then popCar instantiates nbCarAPop random models from Resources, each further
 * ahead on z, and keeps them in objectPool. Each physics step while the game is active,
 * FixedUpdate takes every pooled car a wall trigger has deactivated, resets its height and heading
 * by model, places it further ahead and relaunches it. The running offset increment sets the spawn
 * distance and drops to 10 after every sixth respawn and to 0 once it passes 250.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class implementationTestFirstLane : MonoBehaviour
{
    public static implementationTestFirstLane instance;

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

        // GameManager.instance has to be set before this Start runs, since FixedUpdate reads
        // gameActive from this cached reference every step.
        getManage = GameManager.instance;
        objectPool = new List<GameObject>();

        // addCarList runs first because popCar indexes listCarName.
        popCar();
    }

    void FixedUpdate()
    {
        if (getManage.gameActive)
        {
            // Inactive entries are the cars a wall trigger switched off with setLaunch(false);
            // Where is lazy, so the filter is evaluated as the foreach walks the pool.
            var lstInactive = objectPool.Where(n => n.activeSelf == false);
            foreach (GameObject c in lstInactive)
            {
                if (!c.activeSelf)
                {
                    for (int i = 0; i < listCarName.Length; i++)
                    {

                        // Instantiated objects carry the prefab name plus "(Clone)", so models are
                        // told apart that way. The ds5 goes to the origin, the pickup to y 0.85
                        // turned 180 degrees, the rest to y 0.55; this y survives positionCar,
                        // which only replaces x and z.
                        if (c.name == listCarName[2] + "(Clone)")
                        {
                            c.transform.position = new Vector3(0, 0, 0);
                            c.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                        }
                        else
                        {
                            if (c.name == listCarName[1] + "(Clone)")
                            {
                                c.transform.position = new Vector3(0, .85f, 0);
                                c.transform.eulerAngles = new Vector3(0f, -180f, 0f);

                            }
                            else
                            {
                                c.transform.position = new Vector3(0, .55f, 0);
                                c.transform.eulerAngles = new Vector3(0f, 0f, 0f);

                            }
                        }
                    }

                    // Each respawn lands 25 to 60 units beyond the previous one; for example an
                    // offset of 100 plus 40 gives z 150 + 140 = 290.
                    increment += Random.Range(25f, 60f);
                    positionCar(c, increment);
                    c.SetActive(true);
                    // Material slot 1 gets a random colour through the shader property _Color_car,
                    // so each prefab needs at least two materials.
                    c.GetComponent<MeshRenderer>().materials[1].SetColor("_Color_car", new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f)));
                    c.GetComponent<MoveCarFirstWAy>().setLaunch(true);
                    // On the sixth respawn in a row the offset drops to 10, bringing the next car
                    // back to between z 185 and 220.
                    if (nbRespawn >= 5)
                    {
                        increment = 10;
                        nbRespawn = 0;
                    }
                    else
                    {
                        nbRespawn++;
                    }
                }
            }

            // Checked once per step after all respawns; for example 240 + 30 = 270 places that car
            // at z 420, then the offset resets and the next one lands between z 175 and 210.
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
            // The int overload of Random.Range excludes 6, so r is 0 to 5 and only the first six
            // names can be picked.
            int r = Random.Range(0, 6);
            string namCar = listCarName[r];
            increment += Random.Range(25f, 60f);
            car = Instantiate(Resources.Load(namCar)) as GameObject;
            positionCar(car, increment);
            car.transform.parent = transform;
            if (car.name == listCarName[2] + "(Clone)")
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
            car.GetComponent<MoveCarFirstWAy>().setLaunch(true);
            car.GetComponent<MeshRenderer>().materials[1].SetColor("_Color_car", new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f)));

            car.SetActive(true);
            objectPool.Add(car);
        }
        // Respawns start from an offset of 50 however far the initial cars reached.
        increment = 50f;
    }

    void addCarList()
    {
        // Ten slots with seven filled; the indexes matter, since entries 1 and 2 get their own
        // placement.
        listCarName = new string[10];
        listCarName[0] = "movingObstacle1Lane";
        listCarName[1] = "Pickup_IG_obs1L";
        listCarName[2] = "citroen_ds5_obs1L";
        listCarName[3] = "citroen_c2_obs1L";
        listCarName[4] = "FIAT_2010_obs1L";
        listCarName[5] = "Ford_obs1L";
        listCarName[6] = "Smart_obs1L";

    }

    void positionCar(GameObject car, float inc)
    {
        chooseZ = 150f + inc;
        // A coin flip puts the car at x -1.5 or -4.5, the pair SwitchingLane hard-codes for
        // MoveCarFirstWAy cars.
        chooseVa = Random.value > .5f;

        if (!chooseVa)
        {
            chooseX = -1.5f;
        }
        else
        {
            chooseX = -4.5f;
        }

        car.transform.position = new Vector3(chooseX, car.transform.position.y, chooseZ);
    }
}
