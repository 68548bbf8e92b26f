/*
 * Attaches one CraftingIngredient to a scene object.
 */
using UnityEngine;

public class IngredientItem : MonoBehaviour {
    public CraftingIngredient ingredient;
}
