/// <summary>
/// Holds const string keys for evolution and compose results, each value the field's name in lower
/// case, with separate _SUCC and _FAIL keys for each outcome.
/// </summary>
public class EvolveNote
{
    public const string VV_COST_COMPOSE_POP = "vv_cost_compose_pop";//花费的合成弹框

    public const string MV_EVOLUTION_SUCC = "mv_evolution_succ";//进化成功
    public const string MV_EVOLUTION_FAIL = "mv_evolution_fail";//进化失败
    public const string MV_GET_HECHENG_ITEM_SUCC = "mv_get_hecheng_item_succ";//获取进化合成条数 成功
    public const string MV_GET_HECHENG_ITEM_FAIL = "mv_get_hecheng_item_fail";//获取进化合成条数 失败
    public const string MV_COMPOSE_SUCC = "mv_compose_succ";//合成成功
    public const string MV_COMPOSE_FAIL = "mv_compose_fail";//合成失败
}
