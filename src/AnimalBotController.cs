/*
 * Gives each spawned bot a link back to the SpawnAnimalBot that spawned it.
 */
using UnityEngine;

public class AnimalBotController : MonoBehaviour {
    public SpawnAnimalBot parentSpawnPoint;
}
