/*
 * Fills one store item row from a StoreDJVO and shows whether it is selected.
 */
using UnityEngine;

public class StoreDJItem : MonoBehaviour
{ 
    public UILabel m_txt_name;
    public UISprite m_s_icon;
    public UISprite m_s_cost;
    public UILabel m_txt_cost;

    public GameObject m_go_select;

    private bool mIsSelect;

    /// <summary>
    /// Set-only; the vo setter reapplies this flag, so it may be set before or after the data.
    /// </summary>
    public bool isSelect { set
    { 
        mIsSelect = value;
        m_go_select.SetActive(mIsSelect);
    } 
    }

    private StoreDJVO mvo;

    public StoreDJVO vo
    {
        get { return mvo; }
        set 
        { 
            mvo = value;
            m_txt_name.text = mvo.local.name;
            m_txt_cost.text = mvo.local.price.ToString();
            // costType 0 and 1 pick the cost sprite; any other value keeps the sprite already on
            // the row.
            if (mvo.local.costType == 0)
            {
                m_s_cost.spriteName = "zuans";
            }
            else if (mvo.local.costType == 1)
            {
                m_s_cost.spriteName = "jinb";
            }
            m_s_cost.MakePixelPerfect();
            // The icon scale is reset first because type 5 enlarges it to 1.5, and a reused row
            // would otherwise keep that scale. Types other than 12, 13 and 5 keep the previous
            // sprite.
            m_s_icon.transform.localScale = Vector3.one;
            switch (mvo.local.type)
            {
                case 12:
                    m_s_icon.spriteName = "flower";
                    m_s_icon.MakePixelPerfect();
                    break;
                case 13:
                    m_s_icon.spriteName = "xiaolaba";
                    m_s_icon.MakePixelPerfect();
                    break;
                case 5:
                    m_s_icon.spriteName = "xin";
                    m_s_icon.MakePixelPerfect();
                    m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    break;
            }
            

            m_go_select.SetActive(mIsSelect);
        }
    }

}
