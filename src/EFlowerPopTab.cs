/// <summary>
/// Tabs of FlowerPop: send flowers to a player, and the flowers a player received.
/// </summary>
public enum EFlowerPopTab
{
    sendto,
    sendfrom
}
