/*
 * Fills one equipment row from a StoreEquipVO: picture, name, count, ownership text, price and the
 * buy button.
 */
using UnityEngine;

/// <summary>
/// 装备 item
/// </summary>
public class StoreEquipItem : MonoBehaviour
{
    public GameObject m_btn_buy;
    public UILabel m_txt_name;
    public UITexture m_t_pic;
    public UILabel m_txt_desc;
    public UILabel m_txt_day;
    public UILabel m_txt_getlv;
    public UILabel m_txt_last_day;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;

    private StoreEquipVO mvo;

    public StoreEquipVO vo
    {
        get { return mvo; }
        set 
        { 
            mvo = value;
            // The picture loads asynchronously; the texture and its object's active state are only
            // changed when the callback fires.
            Common.res.GetEquipPicUIId(mvo.equipVO.localVO.picId, delegate(UnityEngine.Object asset)
            {
                m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_pic.gameObject.SetActive(true);
            });
            m_txt_name.text = mvo.equipVO.localVO.name;
            // For example, num 3 gives +3 followed by the txt_count text.
            m_txt_day.text = "+" + mvo.local.num + Lang.Get("txt_count");
            m_txt_desc.text = mvo.equipVO.localVO.desc;
            m_txt_last_day.text = string.Empty;
            // The remaining-count label is cleared first and filled only for owned equipment:
            // lastCount -1 shows the forever text, and any other value is passed into
            // txt_left_count.
            if (mvo.equipVO.isGet)
            {
                if (mvo.equipVO.lastCount != -1)
                {
                    m_txt_last_day.text = Lang.Get("txt_left_count", new object[] { mvo.equipVO.lastCount });
                }
                else
                {
                    m_txt_last_day.text = Lang.Get("txt_day_forever");
                }
            }

            // local.type selects both the price and the sprite: 0 shows costRMB, 1 shows costCoin,
            // and -1 hides the buy button and shows the getLV requirement. Other values leave the
            // cost label unchanged.
            if (mvo.local.type == 0)
            {
                m_txt_cost.text = mvo.local.costRMB.ToString();
            }
            else if (mvo.local.type == 1)
            {
                m_txt_cost.text = mvo.local.costCoin.ToString();
            }

            if (mvo.local.type == -1)
            {
                m_btn_buy.SetActive(false);
                m_txt_getlv.text = Lang.Get("euqip_get_way_1", new object[] { mvo.local.getLV });
            }
            else
            {
                m_txt_getlv.text = string.Empty;
                m_btn_buy.SetActive(true);

                if (mvo.local.type == 0)
                {
                    m_s_icon.spriteName = "zuans";
                }
                else if (mvo.local.type == 1)
                {
                    m_s_icon.spriteName = "jinb";
                }
                m_s_icon.MakePixelPerfect();
                m_s_icon.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            }
           
        }
    }
}
