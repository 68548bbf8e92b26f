/// <summary>
/// Picks the prefab a spawn point uses: in the tests, Bird gives BotBird and Fish gives BotFish.
/// </summary>
public enum AnimalBotType {
    Land,
    Fish,
    Bird
}
