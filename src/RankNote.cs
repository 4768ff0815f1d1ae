/// <summary>
/// Defines one const string key, mv_get_rank_succ, for the rank list result.
/// </summary>
public class RankNote
{
    public const string MV_GET_RANK_SUCC = "mv_get_rank_succ";//获取排行榜成功
} 
