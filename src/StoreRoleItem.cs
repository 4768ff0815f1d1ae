/*
 * Fills one role row in the store from an AvatarVO and tracks whether it is selected; the
 * selection flag is reapplied after every data set.
 */
using UnityEngine;

/// <summary>
/// 商城中的角色
/// </summary>
public class StoreRoleItem : MonoBehaviour
{
    public GameObject m_btn_buy;
    public UILabel m_txt_name;
    public UITexture m_t_pic;
    public UILabel m_txt_day;
    public UILabel m_txt_last_day;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;
    public GameObject m_s_bg_last_day;
    public GameObject m_go_select;

    private bool mIsSelect;

    public bool isSelect
    {
        get { return mIsSelect; }
        set
        {
            mIsSelect = value;
            m_go_select.SetActive(mIsSelect);
        }
    }

    private AvatarVO mvo;

    public AvatarVO vo
    {
        get { return mvo; }
        set
        {
            mvo = value;
            Common.res.GetHeadIconPicId(mvo.local.picId, delegate(UnityEngine.Object asset)
            {
                m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_pic.gameObject.SetActive(true);
            });
            m_txt_name.text = mvo.local.name;
            // local.time -1 means a permanent duration; otherwise the number is followed by the
            // txt_day text, so 30 gives 30 and then that text.
            if (mvo.local.time == -1)
            {
                m_txt_day.text = Lang.Get("txt_day_forever");
            }
            else
            {
                m_txt_day.text = mvo.local.time + Lang.Get("txt_day");
            }

            // The buy button is shown by default and hidden only for a role already owned with
            // lastDay -1; owned roles with a limited lastDay can still be bought.
            m_btn_buy.SetActive(true);
            if (mvo.isGet )
            {
                if (mvo.lastDay == -1)
                {
                    m_btn_buy.SetActive(false);
                }
            }

            m_s_bg_last_day.SetActive(false);
            m_txt_last_day.text = string.Empty;
            // The remaining-time background and label are reset first and filled only when owned.
            // lastDay -1 shows the already-forever text, and other values are formatted by
            // MyTools.DayFormat.
            if (mvo.isGet)
            {
                m_s_bg_last_day.gameObject.SetActive(true);
                if (mvo.lastDay == -1)
                {
                    m_txt_last_day.text = Lang.Get("txt_day_already_forever");
                }
                else
                {
                    m_txt_last_day.text = MyTools.DayFormat(mvo.lastDay);
                }
            }

            // costType 0 and 1 pick the sprite shown beside the same cost value; any other value
            // leaves the previous cost text and sprite.
            if (mvo.local.costType == 0)
            {
                m_txt_cost.text = mvo.local.cost.ToString();
                m_s_icon.spriteName = "zuans";
            }
            else if (mvo.local.costType == 1)
            {
                m_txt_cost.text = mvo.local.cost.ToString();
                m_s_icon.spriteName = "jinb";
            }
            m_s_icon.MakePixelPerfect();
            m_s_icon.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);

            m_go_select.SetActive(mIsSelect);
        }
    }
}
