/// <summary>
/// Reward types whose count is a number of days (RewardItem: type 0 roles and type 7 spores).
/// </summary>
public enum RewardType
{
    eCoinPas = 0,
    eCoinExp = 7
}
