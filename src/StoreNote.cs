/// <summary>
/// Defines const string keys for equipment, role, spore package and item shop purchases, each value
/// the field's name in lower case.
/// </summary>
public class StoreNote
{

    public const string MV_BUY_EQUIP_SUCC = "mv_buy_equip_succ";//买装备数据包成功
    public const string MV_BUY_ROLE_SUCC = "mv_buy_role_succ";
    /// <summary>
    /// Distinct from InfoNote's MV_GET_SHARE_COIN_SUCC despite the shared mv_get_share stem.
    /// </summary>
    public const string MV_GET_SHARE_SUCC = "mv_get_share_succ";//获取微信好友列表成功

    public const string MV_BUY_SPORE_SUCC = "mv_buy_spore_succ";//菌包购买成功
    public const string MV_GET_SPORE_PACKAGE_SUCC = "mv_get_spore_package_succ";//菌包商城数据包成功
    public const string MV_CHANGE_SPORE_SUCC = "mv_change_spore_succ";//更换菌包信息成功
    public const string MV_GET_NEW_PIC_LIST_SUCC = "mv_get_new_pic_list_succ";//新菌包列表请求成功
    public const string MV_BUY_ITEM_SHOP_SUCC = "mv_buy_item_shop_succ";//功能道具购买成功
}
