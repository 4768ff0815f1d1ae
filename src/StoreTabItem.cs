/*
 * Stores a store tab's type and sets its title from a localized key for the role, equip, spore and
 * dj types.
 */
using UnityEngine;

/// <summary>
/// 商城 tab item
/// </summary>
public class StoreTabItem : ToggleTab
{
    public UILabel m_txt_title;

    private EStoreType m_info_type;

    public EStoreType info_type
    {
        get { return m_info_type; }
        set 
        { 
            m_info_type = value;
            // Any other EStoreType leaves the title text as it was.
            switch (m_info_type)
            {
                case EStoreType.role:
                    //角色
                    m_txt_title.text = Lang.Get("tab_role_tip");
                    break;
                case EStoreType.equip:
                    //装备
                    m_txt_title.text = Lang.Get("tab_pf_tip");
                    break;
                case EStoreType.spore:
                    //孢子
                    m_txt_title.text = Lang.Get("get_spore_tip");
                    break;
                case EStoreType.dj:
                    //道具
                    m_txt_title.text = Lang.Get("get_dj_tip");
                    break;
            }
            
        }
    }


}
