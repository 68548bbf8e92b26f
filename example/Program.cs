/*
 * Builds one scene from the game's scripts, plays frames with Engine.PlayFrame and prints what
 * seven of them did, one numbered section each, all on the same scene. Make creates each object,
 * and Frames plays frames in which every active object's behaviours get Start once and then
 * Update. A behaviour added to an active object gets Awake and OnEnable at once, but one on an
 * inactive object gets them only at SetActive(true). Objects whose fields a script may read early
 * are therefore built inactive and switched on last.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds one scene from the game's classes, plays frames on the
/// stand-in and prints what each script did.
/// </summary>
static class Program {
    /// <summary>
    /// Returns an object at (x, y, z) in the scene; with active false it sits out of every frame
    /// until it is switched on.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z, bool active = true) {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        go.SetActive(active);
        return go;
    }

    static void Frames(int count, float deltaTime) {
        for (int i = 0; i < count; i++) Engine.PlayFrame(deltaTime);
    }

    static void Main() {
        var player = Make("FPSController", 100, 0, 50);
        player.tag = "Player";
        var playerCollider = player.AddComponent<Collider>();
        var water = Make("WaterProDaytime", 0, 0, 0);

        // Stays inactive until btnLoot is set, so Awake, which sets GameController.Instance, runs
        // only afterwards; section 3 reads the button and currentLootItem through that Instance.
        var controller = Make("GameController", 0, 0, 0, false);
        controller.AddComponent<GameController>().btnLoot = Make("BtnLoot", 0, 0, 0, false);
        controller.SetActive(true);

        // Register takes each prefab out of the scene before its AnimalBotController is added, so
        // the prefab is never woken or played; Resources.Load finds it under SiberiaBots/ followed
        // by its name.
        foreach (var name in new[] { "BotBoar", "BotWolf", "BotBear", "BotFish", "BotBird" }) {
            var prefab = new GameObject(name);
            Engine.Register("SiberiaBots/" + name, prefab);
            prefab.AddComponent<AnimalBotController>();
        }

        Console.WriteLine("1. SpawnAnimalBot, player " + player.transform.position);
        // With the player at (100, 0, 50), these points are about 112, 102 and 94 away, between 70
        // and 180, the distances at which the tests find that nothing spawns. LakePoint lies 5
        // below the water at y 0, so the tests expect it to switch to Fish.
        var points = new[] {
            (Make("LandPoint", 0, 10, 0), AnimalBotType.Land),
            (Make("BirdPoint", 0, 10, 30), AnimalBotType.Bird),
            (Make("LakePoint", 20, -5, 0), AnimalBotType.Land),
        };
        foreach (var (go, type) in points) {
            var point = go.AddComponent<SpawnAnimalBot>();
            point.animalBotType = type;
            point.randomInstancePercent = 100;
        }
        Frames(5, 1.1f);
        foreach (var (go, _) in points) {
            var point = go.GetComponent<SpawnAnimalBot>();
            Console.WriteLine($"   {go.name} at {go.transform.position}, type {point.animalBotType}, {point.bots.Count} bots");
            // The prefab's controller has parentSpawnPoint null, and Instantiate copies field
            // values, so true means the spawner set the field on this clone.
            foreach (var bot in point.bots)
                Console.WriteLine($"     {bot.name} at {bot.transform.position}, parentSpawnPoint set: {bot.GetComponent<AnimalBotController>().parentSpawnPoint == point}");
        }
        Console.WriteLine($"   all bots: {SpawnAnimalBot.Bots.Count}");

        Console.WriteLine("2. UnderwaterCamera");
        var camera = Make("Camera", 0, 5, 0, false);
        camera.AddComponent<Camera>();
        var underwater = camera.AddComponent<UnderwaterCamera>();
        underwater.waterTrf = water.transform;
        underwater.rainPtcl = Make("RainParticles", 0, 0, 0);
        underwater.rainSnd = Make("RainSound", 0, 0, 0);
        underwater.underWaterSnd = Make("UnderwaterSound", 0, 0, 0, false);
        underwater.barOxygenObjects = new[] { Make("OxygenBar", 0, 0, 0, false), Make("OxygenIcon", 0, 0, 0, false) };
        underwater.fogColorUnder = new Color(0f, 0.25f, 0.4f, 1f);
        underwater.fogColorOver = new Color(0.7f, 0.7f, 0.75f, 1f);
        camera.SetActive(true);
        // The tests count the camera as under at or below the water's y. At y -2 this should print
        // the under fog colour, density 0.05, clear flags Color, rain off, and underwater sound
        // and oxygen objects on; y 3 gives the reverse, with density 0.005 and Nothing.
        foreach (var y in new[] { -2f, 3f }) {
            camera.transform.position = new Vector3(0, y, 0);
            Frames(1, 0.1f);
            Console.WriteLine($"   camera at y {y}: fog {RenderSettings.fogColor} density {RenderSettings.fogDensity}, clear flags {camera.GetComponent<Camera>().clearFlags}, "
                + $"rain {underwater.rainPtcl.activeSelf}, rain sound {underwater.rainSnd.activeSelf}, underwater sound {underwater.underWaterSnd.activeSelf}, "
                + $"oxygen bar {underwater.barOxygenObjects[0].activeSelf}/{underwater.barOxygenObjects[1].activeSelf}");
        }

        Console.WriteLine("3. LootItem");
        var bag = Make("Bag", 0, 0, 0).AddComponent<LootItem>();
        Frames(1, 0.1f);
        foreach (var message in new[] { "OnTriggerEnter", "OnTriggerExit" }) {
            bag.gameObject.SendMessage(message, playerCollider);
            var current = GameController.Instance.currentLootItem;
            Console.WriteLine($"   after {message}: loot button {GameController.Instance.btnLoot.activeSelf}, current loot item {(current == null ? "none" : current.gameObject.name)}");
        }

        Console.WriteLine("4. HealthBarResources");
        var tree = Make("Pine", 0, 0, 0).AddComponent<TreeController>();
        tree.treeHealth = 30;
        tree.treeHealthMax = 100;
        tree.loot = new Loot { ingredients = new[] { new CraftingIngredient { type = ItemType.Wood } } };
        var healthBar = Make("HealthBar", 0, 0, 0).AddComponent<HealthBarResources>();
        healthBar.bar = Make("Bar", 0, 0, 0, false);
        healthBar.ind = Make("Fill", 0, 0, 0).AddComponent<Image>();
        healthBar.text = Make("Label", 0, 0, 0).AddComponent<Text>();
        // The bar starts inactive; the tests expect it shown after one frame and hidden after four
        // more 1 s frames, so the five frames below leave it off.
        healthBar.ActivateBar(tree);
        Frames(1, 0.1f);
        Console.WriteLine($"   fill {healthBar.ind.fillAmount}, label \"{healthBar.text.text}\", bar shows {healthBar.bar.activeSelf}");
        Frames(5, 1f);
        Console.WriteLine($"   after 5 s more: bar shows {healthBar.bar.activeSelf}");

        Console.WriteLine("5. MapaPosition");
        var marker = Make("Marker", 0, 0, 0).AddComponent<MapaPosition>();
        Console.WriteLine($"   player at {player.transform.position}: marker at {marker.transform.localPosition}");

        Console.WriteLine("6. LateUpdateScale");
        var scrollbarObject = Make("Scrollbar", 0, 0, 0);
        var scrollbar = scrollbarObject.AddComponent<Scrollbar>();
        scrollbarObject.AddComponent<LateUpdateScale>();
        scrollbar.size = 0.5f;
        Frames(1, 0.1f);
        Console.WriteLine($"   size set to 0.5, after a frame: {scrollbar.size}");

        Console.WriteLine("7. InventoryItemNameRes");
        var club = Make("ClubSlot", 0, 0, 0);
        club.AddComponent<Text>();
        club.AddComponent<InventoryItemNameRes>().inv = club.AddComponent<InventoryItem>();
        club.GetComponent<InventoryItem>().type = ItemType.Club;
        var bottle = Make("BottleSlot", 0, 0, 0);
        bottle.AddComponent<Text>();
        var bottleName = bottle.AddComponent<InventoryItemNameRes>();
        bottleName.isInventory = true;
        bottleName.ing = bottle.AddComponent<IngredientItem>();
        bottleName.ing.ingredient = new CraftingIngredient { type = ItemType.Bottle };
        Frames(1, 0.1f);
        Console.WriteLine($"   Club: \"{club.GetComponent<Text>().text}\", Bottle: \"{bottle.GetComponent<Text>().text}\"");
    }
}
