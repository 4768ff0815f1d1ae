/// <summary>
/// Special reward counts: -1 means the reward never runs out.
/// </summary>
public enum RewardNumType
{
    eRewardNumForver = -1
}
