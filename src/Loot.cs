/// <summary>
/// Holds the ingredients that a resource such as a TreeController carries.
/// </summary>
[System.Serializable]
public class Loot {
    public CraftingIngredient[] ingredients;
}
