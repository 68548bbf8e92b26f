using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawn point. Each timer tick it rolls a chance, then checks the player distance band, the shared
/// bot cap and the spacing to its own bots. It then loads a prefab from Resources under
/// "SiberiaBots/".
/// </summary>
public class SpawnAnimalBot : MonoBehaviour {
    public string playerObjectName = "FPSController";
    public string waterObjectName = "WaterProDaytime";


    /// <summary>
    /// Shared by all spawn points. Every spawn point's Start clears it.
    /// </summary>
    private static List<GameObject> _bots; //static collection of all bots in scene
    public List<GameObject> bots; //local collection of bots that have this script as a parent

    //Check player's distance to the spawn position, if it is bettween Min and Max values bot will be created
    public float maxInstanceDistance = 180;
    public float minInstanceDistance = 70;

    public int maxBotsInSpawnPoint = 7;//Max bots that are instantiated from this point

    //probability to instantiate a bot by this scrpt each second if a player is in the correct range
    public float timer = 1;
    public int randomInstancePercent = 50;

    public string[] prefabNames =
    {
     "BotBoar",
     "BotWolf",
     "BotBear"
    };

    public string[] fishPrefabNames =
{
     "BotFish"
    };

    public string[] birdPrefabNames =
    {
     "BotBird"
    };

  public static List<GameObject> Bots //to access bot collection from any class without reference
    {
        get
        {
            if (_bots == null)
                _bots = new List<GameObject>();
            return _bots;
        
        }


        }

    Transform playerTransform;
    Transform waterTransform;
    public AnimalBotType animalBotType;
    float d, nearestBotDistance; //distance
    float t;
    GameObject g;
    int rnd;

    void Start()
    {
        // Removes the marker mesh so the point is invisible at runtime.
        Destroy(GetComponent<MeshRenderer>());
        Destroy(GetComponent<MeshFilter>());

        playerTransform = GameObject.Find(playerObjectName).transform;
        waterTransform = GameObject.Find(waterObjectName).transform;
        bots = new List<GameObject>();
        if(Bots.Count > 0){Bots.Clear();}

        // A point below the water object's height becomes Fish whatever type the inspector sets.
        if (transform.position.y < waterTransform.position.y) //spawn fish in underwater
        {animalBotType = AnimalBotType.Fish;}
    }

    void Update()
    {
        t += Time.deltaTime;
        if (t > timer)
        {
            t = 0;
            CreateBot(animalBotType);
        }
    }

    void CreateBot(AnimalBotType type)
    {
        // The int Range excludes its max, so rnd is 1..99. A value of 50 passes 50 times in 99,
        // 100 always passes, and 0 never does.
        rnd = Random.Range(1, 100);
        if (rnd <= randomInstancePercent) //random probability to instantiate the object if checked
        {
            d = Vector3.Distance(playerTransform.position, transform.position); //distance to the player

            // Both bounds are strict, so a distance of exactly 70 or 180 spawns nothing.
            if (d > minInstanceDistance && d < maxInstanceDistance)  //if distance between Min and Max, object will be instantiated
            {
                int botsCount = bots.Count; //Bots, that have this script as a parent
                int allBotsCount = Bots.Count; //all instantiated bots

                // The cap is compared against the shared list count, not against this point's own
                // bots.
                if (allBotsCount < maxBotsInSpawnPoint) //if there are minimum bots 
                {
                    #region//find the nearest bot, to check in next step if bot can be spawned to this instance point
                    // Sentinel value: with no own bots nearestBotDistance stays above 8, so spawning
                    // goes ahead.
                    nearestBotDistance = 99999f;

                    for (int i = 0; i < botsCount; i++)
                    {
                        d = Vector3.Distance(bots[i].transform.position, transform.position); //find the nearest creature from this instance point

                        // Distances of 0.001 or less are skipped, so a bot sitting exactly on the
                        // point does not block spawning.
                        if (d > 0.001f && d < nearestBotDistance) //save min distance
                            nearestBotDistance = d;
                    }
                    #endregion 

                    if (nearestBotDistance > 8) //instantiate bot only if there is nobody around 
                    {

                        if (animalBotType == AnimalBotType.Fish) //instantiate fish
                        {
                            // Height is from 3 below the point to 2 below the water.
                            // Yaw is an int in 0..358 degrees because the max is excluded.
                            g = Instantiate(Resources.Load("SiberiaBots/" + fishPrefabNames[Random.Range(0, fishPrefabNames.Length)]), transform.position + new Vector3(0, Random.Range(waterTransform.position.y - transform.position.y - 2, -3), 0), Quaternion.Euler(new Vector3(0, Random.Range(0, 359), 0))) as GameObject;
                                                                                                                    
                            //move fish slightly bellow the water surface to avoid garbage bots above the water
                        }

                        else if (animalBotType == AnimalBotType.Land) //instantiate land bots
                        {
                            // One above the point: a point at y 10 spawns at 11.
                            g = Instantiate(Resources.Load("SiberiaBots/" + prefabNames[Random.Range(0, prefabNames.Length)]), transform.position + new Vector3(0,1,0), Quaternion.Euler(new Vector3(0, Random.Range(0, 359), 0))) as GameObject;
                        }
                        else if (animalBotType == AnimalBotType.Bird) //spawn birds
                        {
                            // 5..10 above the point: a point at y 10 spawns between 15 and 20.
                            g = Instantiate(Resources.Load("SiberiaBots/" + birdPrefabNames[Random.Range(0, birdPrefabNames.Length)]), transform.position + new Vector3(0, Random.Range(5f,10f), 0), Quaternion.Euler(new Vector3(0, Random.Range(0, 359), 0))) as GameObject;
                        }

                        // Destroying the spawn point also destroys its bots.
                        g.transform.SetParent(this.transform);//set local parent
                        AnimalBotController cr = g.GetComponent<AnimalBotController>();

                        if (cr != null)
                        {
                            // Bots without an AnimalBotController are still parented and counted,
                            // but get no back-reference.
                            cr.parentSpawnPoint = this;
                        }

                        bots.Add(g);
                        Bots.Add(g);
                    }
                }
            }
        }
    }
}
