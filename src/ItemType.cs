/// <summary>
/// Every item kind, 44 values numbered from 0; the tests expect the labels Stone Axe for Club and
/// Water for Bottle.
/// </summary>
public enum ItemType {
    Fists, PickAxe, Knife, Axe, Club, Sword, Bow, Arrow, FishingPole, FirstAidAdd,
    Fish, Meat, FriedMeat, HealPotion, Wood, Stone, Iron, Flower, Bottle, Campfire,
    Flint, Charcoal, SunflowerSeed, CornSeed, CarrotSeed, Oil, AnimalSkin, Fiber,
    BFloor, BRoof, BWall, BWallWD, BWallWW, BTable, BTableM, BTableS, BStair, BBed,
    BBox, BTableA, BTableW, BTableB, BTorch, BMetalTrap
}
