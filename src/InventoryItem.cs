/*
 * Attaches one ItemType to a scene object.
 */
using UnityEngine;

public class InventoryItem : MonoBehaviour {
    public ItemType type;
}
