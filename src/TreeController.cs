/*
 * A resource's health, maximum health and loot, read by HealthBarResources.
 */
using UnityEngine;

public class TreeController : MonoBehaviour {
    public int treeHealth;
    public int treeHealthMax;
    public Loot loot;
}
