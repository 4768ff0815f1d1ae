/*
 * Displays one chest row. Assigning vo writes the chest's name, description and icon, then picks
 * coin styling for local.type 0 or rmb styling for type 1. It then shows either the get button
 * with the owned count when num is above zero, or the buy button with the price and the remaining
 * purchase times. setEffectHide toggles the chest's effect object.
 */
using UnityEngine;

public class ChestItem : MonoBehaviour {
    public UILabel m_txt_title;
    public UISprite m_s_icon;
    public UILabel m_txt_cost;
    public UISprite m_s_type;//货币类型
    public UILabel m_txt_cost_type;//购买货币/点击领取
    public UILabel m_txt_desc;
    public GameObject m_btn_get;
    public GameObject m_btn_buy;
    public UILabel m_txt_get_count;

    public UILabel m_can_buy_tip;
    public UISprite m_s_title_bg;
    //铜币提示
    public GameObject m_go_tip;
    //技能道具层
    public GameObject m_skill_layer;
    public GameObject skill_effect_chest;

    private Color coin_color = new Color(0f, 70f / 255f, 105f / 255f);
    private Color rmb_color = new Color(100f / 255f, 0, 150f / 255f);

    public ChestVO mvo;
    public ChestVO vo
    {
        get { return mvo; }
        set 
        {
            mvo = value;
            m_txt_title.text = mvo.local.name;
            m_txt_desc.text = mvo.local.desc;
            m_s_icon.spriteName = "chest_" + mvo.local.icon;
            m_can_buy_tip.text = string.Empty;

            //技能点和钻石
            if (mvo.local.type == 0)
            {
                // For types other than 0 and 1 neither branch runs, so an item reused for a new vo
                // keeps the sprites, title colours and skill layer of its previous one.
                m_s_type.spriteName = "jinb";
                m_s_title_bg.spriteName = "chongjiang_lantiao";
                m_go_tip.SetActive(true);
                m_txt_title.applyGradient = false;
                m_txt_title.effectColor = coin_color;
                m_skill_layer.SetActive(false);
            }
            else if (mvo.local.type == 1)
            {
                m_s_type.spriteName = "zuans";
                m_s_title_bg.spriteName = "XI_sd";
                m_go_tip.SetActive(false);
                m_txt_title.applyGradient = true;
                m_txt_title.effectColor = rmb_color;
                m_skill_layer.SetActive(true);
            }
            m_s_type.MakePixelPerfect();

            // Owned chests are opened with the get button; for example num 2 puts 2 into the open
            // tip and hides the buy button.
            if (mvo.num > 0)
            {
                m_txt_get_count.text = Lang.Get("m_open_tip", mvo.num);
                m_btn_get.SetActive(true);
                m_btn_buy.SetActive(false);
                //恢复之前的铜币效果
                m_go_tip.SetActive(false);
            }
            else 
            {
                m_btn_get.SetActive(false);
                m_btn_buy.SetActive(true);
               // The times tip appears only while leftTimes is above zero; at zero m_can_buy_tip
               // stays empty from the reset above.
               if (mvo.leftTimes > 0)
               { 
                   m_can_buy_tip.text = Lang.Get("m_buy_times", mvo.leftTimes);
                   m_go_tip.SetActive(true);
               }
               else
               {
                   m_go_tip.SetActive(false);
               }
               m_txt_cost.text = mvo.local.price.ToString();
               m_txt_cost_type.text = Lang.Get("m_buy_tip");
            }

            //跳掉铜币特效
            m_go_tip.SetActive(false);
        }
    }

    public void setEffectHide(bool isHide) 
    {
        // isHide true hides the effect object; ChestUIWinMediator calls this on every row when it
        // gets its hide-change notification.
        skill_effect_chest.SetActive(!isHide);
    }
}
