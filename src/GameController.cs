/*
 * Shares the loot button and the current loot item through Instance, which the latest Awake sets.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
    public static GameController Instance;
    public GameObject btnLoot;
    public LootItem currentLootItem;

    void Awake() {
        Instance = this;
    }
}
