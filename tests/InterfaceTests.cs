/*
 * Tests five interface scripts on scenes that the Scene base class empties before each test. Each
 * test builds objects with Make, sets the fields a script reads, plays frames where Start or
 * Update must run, and asserts on the UI values or the GameController state left behind. Trigger
 * events arrive through SendMessage, which calls the named method with the collider.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LootItemTests : Scene {
    static LootItem Bag() {
        // Stays inactive until btnLoot is set, so Awake assigns GameController.Instance only
        // afterwards; the frame below runs the bag's Start before any trigger arrives.
        var controller = Make("GameController", 0, 0, 0, false);
        controller.AddComponent<GameController>().btnLoot = Make("BtnLoot", 0, 0, 0, false);
        controller.SetActive(true);
        var bag = Make("Bag").AddComponent<LootItem>();
        Frames(1, 0.1f);
        return bag;
    }

    /// <summary>
    /// The player and the body to be ignored differ only in tag; both are named FPSController.
    /// </summary>
    static Collider Body(string tag) {
        var go = Make("FPSController");
        go.tag = tag;
        return go.AddComponent<Collider>();
    }

    [Fact]
    public void ShowsTheButtonWhileThePlayerIsInside() {
        var bag = Bag();
        var player = Body("Player");
        bag.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.True(GameController.Instance.btnLoot.activeSelf);
        Assert.Same(bag, GameController.Instance.currentLootItem);
        bag.gameObject.SendMessage("OnTriggerExit", player);
        Assert.False(GameController.Instance.btnLoot.activeSelf);
        Assert.Null(GameController.Instance.currentLootItem);
    }

    [Fact]
    public void IgnoresAColliderNotTaggedPlayer() {
        var bag = Bag();
        bag.gameObject.SendMessage("OnTriggerEnter", Body("Untagged"));
        Assert.False(GameController.Instance.btnLoot.activeSelf);
        Assert.Null(GameController.Instance.currentLootItem);
    }
}

public class HealthBarResourcesTests : Scene {
    HealthBarResources healthBar;

    /// <summary>
    /// The bar starts inactive, and ActivateBar runs before any frame; each caller plays its own
    /// frames.
    /// </summary>
    HealthBarResources Hit(string name, ItemType loot) {
        var tree = Make(name).AddComponent<TreeController>();
        tree.treeHealth = 30;
        tree.treeHealthMax = 100;
        tree.loot = new Loot { ingredients = new[] { new CraftingIngredient { type = loot } } };
        healthBar = Make("HealthBar").AddComponent<HealthBarResources>();
        healthBar.bar = Make("Bar", 0, 0, 0, false);
        healthBar.ind = Make("Fill").AddComponent<Image>();
        healthBar.text = Make("Label").AddComponent<Text>();
        healthBar.ActivateBar(tree);
        return healthBar;
    }

    [Fact]
    public void ShowsHealthAndNameThenHidesAfterItsTimer() {
        Hit("Pine", ItemType.Wood);
        Frames(1, 0.1f);
        // 30 of treeHealthMax 100 should give a fill of 0.3, and the comparison is exact.
        Assert.Equal(0.3f, healthBar.ind.fillAmount);
        Assert.Equal("Tree", healthBar.text.text);
        Assert.True(healthBar.bar.activeSelf);
        // After 0.1 s plus four 1 s frames, the bar should be hidden.
        Frames(4, 1f);
        Assert.False(healthBar.bar.activeSelf);
    }

    [Fact]
    public void ANameStartingWithBShowsWood() {
        Assert.Equal("Wood", Hit("Boulder", ItemType.Stone).text.text);
    }

    [Fact]
    public void HidesWithNoResource() {
        // res is cleared after ActivateBar and before any frame, so two frames should then hide
        // the bar.
        Hit("Pine", ItemType.Wood).res = null;
        Frames(2, 0.1f);
        Assert.False(healthBar.bar.activeSelf);
    }
}

public class MapaPositionTests : Scene {
    [Fact]
    public void PlacesTheMarkerFromThePlayer() {
        Make("FPSController", 100, 0, 50);
        var marker = Make("Marker").AddComponent<MapaPosition>();
        // With the player at (100, 0, 50), the marker should sit at 100 × kx + cx and 50 × ky +
        // cy, to 3 decimals, with no frame played.
        Assert.Equal(100 * marker.kx + marker.cx, marker.transform.localPosition.x, 3);
        Assert.Equal(50 * marker.ky + marker.cy, marker.transform.localPosition.y, 3);
    }
}

public class LateUpdateScaleTests : Scene {
    [Fact]
    public void KeepsTheScrollbarSizeAt0() {
        var go = Make("Scrollbar");
        var scrollbar = go.AddComponent<Scrollbar>();
        go.AddComponent<LateUpdateScale>();
        scrollbar.size = 0.5f;
        // Engine.PlayFrame calls only Start and Update, so one of them must bring the size back to
        // 0.
        Frames(1, 0.1f);
        Assert.Equal(0f, scrollbar.size);
    }
}

public class InventoryItemNameResTests : Scene {
    static Text Label(ItemType type, bool isInventory) {
        var go = Make("Slot");
        var text = go.AddComponent<Text>();
        text.text = "old";
        var label = go.AddComponent<InventoryItemNameRes>();
        label.isInventory = isInventory;
        if (isInventory) (label.ing = go.AddComponent<IngredientItem>()).ingredient = new CraftingIngredient { type = type };
        else (label.inv = go.AddComponent<InventoryItem>()).type = type;
        Frames(1, 0.1f);
        return text;
    }

    [Fact]
    public void WritesTheItemsDisplayName() {
        Assert.Equal("Stone Axe", Label(ItemType.Club, false).text);
        Assert.Equal("Water", Label(ItemType.Bottle, true).text);
    }

    [Fact]
    public void AnUnlistedTypeKeepsItsText() {
        // 99 names no ItemType, so the label should keep the text old.
        Assert.Equal("old", Label((ItemType)99, false).text);
    }
}
