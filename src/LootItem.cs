using UnityEngine;

public class LootItem : MonoBehaviour {
    // loot item from bags, box, corpses etc
    public bool isInf;
    public CraftingIngredient[] whatToLoot = new CraftingIngredient[1];
    /// <summary>
    /// True while the player is inside this trigger, so repeated enter or exit events do not toggle
    /// the loot button twice.
    /// </summary>
    private bool playerInside;

    void Start()
    {
        // Set at runtime, so any tag chosen in the inspector is replaced.
        gameObject.tag = "Loot";
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player") && !playerInside)
        {
            playerInside = true;
            GameController.Instance.btnLoot.SetActive(true);
            GameController.Instance.currentLootItem = this;
        }
    }

    /// <summary>
    /// Leaving clears the shared target only while this trigger still holds it.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Player") && playerInside)
        {
            playerInside = false;
            if (GameController.Instance.currentLootItem != this) return;
            GameController.Instance.btnLoot.SetActive(false);
            GameController.Instance.currentLootItem = null;
        }
    }
}
