/// <summary>
/// Defines const string keys for purchase and product list events, each value the field's name in
/// lower case.
/// </summary>
public class PayMentNote
{
    public const string MV_IAP_ERROR = "mv_iap_error";//购买错误
    public const string LIST_UPDATE_SUCC = "list_update_succ";//商品列表更新完成
    public const string UNFULL_FILL_RECEIPT_BACK = "unfull_fill_receipt_back";
    public const string MV_LIST_INFO_SUCC = "mv_list_info_succ";//请求商品列表信息成功
    public const string MV_PRODUTION_LIST_SUCC = "mv_prodution_list_succ";//获得列表成功
    public const string MV_PAY_SUCC = "mv_pay_succ";//购买成功
    /// <summary>
    /// One of four keys here without the MV_ prefix.
    /// </summary>
    public const string IOS_IAP_VERIFY_ORDER_ASK = "ios_iap_verify_order_ask";
    public const string IOS_IAP_FAIL = "ios_iap_fail";           //购买苹果内购失败
}
