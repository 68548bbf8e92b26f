/*
 * Tests SpawnAnimalBot on a scene with a player, a water object and the five bot prefabs
 * registered under SiberiaBots/. Points are placed with Point and played in 1.1 s frames. The
 * asserts read each point's bots and the static Bots list that all points share.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnAnimalBotTests : Scene {
    /// <summary>
    /// Points sit at x 0 and z 0, so for Point(0) the value of playerX is the player's distance
    /// from the point.
    /// </summary>
    static void World(float playerX, float waterY = 0) {
        Make("FPSController", playerX);
        Make("WaterProDaytime", 0, waterY);
        foreach (var name in new[] { "BotBoar", "BotWolf", "BotBear", "BotFish", "BotBird" }) {
            var prefab = new GameObject(name);
            Engine.Register("SiberiaBots/" + name, prefab);
            prefab.AddComponent<AnimalBotController>();
        }
    }

    static SpawnAnimalBot Point(float y, AnimalBotType type = AnimalBotType.Land, int percent = 100) {
        var point = Make("Point", 0, y).AddComponent<SpawnAnimalBot>();
        point.animalBotType = type;
        point.randomInstancePercent = percent;
        return point;
    }

    [Fact]
    public void SpawnsLandAndBirdBotsFromTheirPrefabs() {
        World(100);
        var land = Point(10);
        var bird = Point(10, AnimalBotType.Bird);
        Frames(1, 1.1f);
        var boar = Assert.Single(land.bots);
        Assert.Contains(boar.name, new[] { "BotBoar(Clone)", "BotWolf(Clone)", "BotBear(Clone)" });
        // Land bots appear 1 above their point and birds 5 to 10 above it: from y 10 that gives 11
        // for land and 15 to 20 for birds.
        Assert.Equal(11f, boar.transform.position.y);
        Assert.Same(land, boar.GetComponent<AnimalBotController>().parentSpawnPoint);
        var birdBot = Assert.Single(bird.bots);
        Assert.Equal("BotBird(Clone)", birdBot.name);
        Assert.InRange(birdBot.transform.position.y, 15f, 20f);
        Assert.Equal(2, SpawnAnimalBot.Bots.Count);
    }

    [Theory]
    [InlineData(70f, 100)]
    [InlineData(180f, 100)]
    [InlineData(100f, 0)]
    public void SpawnsNothingOnTheBandsBoundsOrAtZeroPercent(float playerX, int percent) {
        World(playerX);
        var point = Point(0, AnimalBotType.Land, percent);
        Frames(3, 1.1f);
        Assert.Empty(point.bots);
    }

    [Fact]
    public void TheCapCountsTheBotsOfEveryPoint() {
        World(100);
        var points = new[] { Point(10), Point(10), Point(10), Point(10) };
        foreach (var point in points) point.maxBotsInSpawnPoint = 3;
        Frames(5, 1.1f);
        Assert.Equal(3, SpawnAnimalBot.Bots.Count);
        Assert.Equal(3, points.Sum(point => point.bots.Count));
    }

    [Fact]
    public void NoSpawnWhileAnOwnBotIsWithin8() {
        World(100);
        // The first bot stands at y 4, 1 from the point, and that should hold off any further
        // spawn.
        var point = Point(3);
        Frames(5, 1.1f);
        Assert.Single(point.bots);
    }

    [Fact]
    public void APointBelowTheWaterSpawnsFishBelowTheSurface() {
        // Runs 40 times on fresh scenes because the fish's height varies; each time, the point at
        // 10 under water at 20 must turn Fish.
        for (int i = 0; i < 40; i++) {
            Engine.Clear();
            World(100, 20);
            var point = Point(10);
            Frames(1, 1.1f);
            Assert.Equal(AnimalBotType.Fish, point.animalBotType);
            var fish = Assert.Single(point.bots);
            Assert.Equal("BotFish(Clone)", fish.name);
            Assert.InRange(fish.transform.position.y, 7f, 18f);
        }
    }
}
