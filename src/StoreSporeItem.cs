/*
 * Fills one spore row from a StoreSporeVO, including duration, price, ownership time and
 * selection.
 */
using UnityEngine;

/// <summary>
/// 商城孢子 item
/// </summary>
public class StoreSporeItem : MonoBehaviour
{
    public GameObject m_btn_buy;
    public UILabel m_txt_name;
    public UITexture m_t_pic;
    public UILabel m_txt_desc;
    public UILabel m_txt_day;
    public UILabel m_txt_last_day;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;
    public GameObject m_go_select;

    private StoreSporeVO mvo;

    public StoreSporeVO vo
    {
        get { return mvo; }
        set 
        {
            mvo = value;

            Common.res.GetSporePicId(mvo.local.icon, delegate(UnityEngine.Object asset)
            {
                m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_pic.gameObject.SetActive(true);
            });

            m_txt_name.text = mvo.local.name;
            if (mvo.local.time == -1)
            {
                m_txt_day.text = Lang.Get("txt_day_forever");
            }
            else
            {
                m_txt_day.text = mvo.local.time + Lang.Get("txt_day");
            }
            // The last-time label starts hidden and empty and is shown only for owned spores
            // below.
            m_txt_last_day.gameObject.SetActive(false);
            m_txt_last_day.text = string.Empty;

            m_btn_buy.SetActive(true);
            // coinType -1 hides the buy button. Here 1 selects the zuans sprite and 0 the jinb
            // sprite, and both show local.price.
            if (mvo.local.coinType == -1)
            {
                m_btn_buy.SetActive(false);
            }
            else if (mvo.local.coinType == 1)
            {
                m_s_icon.spriteName = "zuans";
                m_txt_cost.text = mvo.local.price.ToString();
            }
            else if (mvo.local.coinType == 0)
            {
                m_s_icon.spriteName = "jinb";
                m_txt_cost.text = mvo.local.price.ToString();
            }

            if (mvo.isGet)
            {
                m_txt_last_day.gameObject.SetActive(true);
                // timeOver is a string: -1 means owned permanently and hides the buy button even
                // when coinType allowed it. Any other text goes through int.TryParse, so
                // unparsable text becomes 0 before MyTools.DayFormat.
                if (mvo.timeOver == "-1")
                {
                    m_txt_last_day.text = Lang.Get("txt_day_forever");
                    m_btn_buy.SetActive(false);
                }
                else
                {
                    int sec = 0;
                    int.TryParse(mvo.timeOver, out sec);

                    m_txt_last_day.text = MyTools.DayFormat(sec);
                }
            }

            m_s_icon.MakePixelPerfect();
            m_s_icon.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);

            // Selection comes from the data object itself rather than from a flag on this row.
            m_go_select.SetActive(mvo.isSelect);
        }
    }
}
