/*
 * Shows one coin package: the coin count, rmb cost and icon are written from the package's local
 * data each time vo is assigned, and BuyCoinPop reads vo back on a click.
 */
using UnityEngine;

public class CoinItem : MonoBehaviour {

    public UILabel m_txt_title;//多少铜币
    public UILabel m_txt_cost;//花费数-多少钻石
    public UISprite m_s_icon;
    public GameObject m_btn_buy;//购买按钮
  
    private CoinVO mvo;
    public CoinVO vo
    {
        get { return mvo; }
        set 
        {
            mvo = value;
            m_txt_title.text = "x" + mvo.local.coinNum;
            m_txt_cost.text = Lang.Get("m_coin_change_cost", mvo.local.rmbNum);
            m_s_icon.spriteName = "buycoin_" + mvo.local.icon;
            m_s_icon.MakePixelPerfect();
        }
    }
}
