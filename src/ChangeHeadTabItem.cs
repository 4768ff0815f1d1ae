/*
 * A tab button for the head-change popup whose title follows its EChangeHeadTab value.
 */
using UnityEngine;

public class ChangeHeadTabItem : ToggleTab
{
    public UILabel m_txt_title;
    private EChangeHeadTab m_change_head_tab;
    public EChangeHeadTab change_head_tab
    {
        get
        {
            return m_change_head_tab;
        }
        set
        {
            m_change_head_tab = value;
            // sys and diy each load their own localized title, and any other value leaves
            // m_txt_title unchanged.
            switch(m_change_head_tab){
                case EChangeHeadTab.sys:
                    m_txt_title.text = Lang.Get("m_change_head_tab_sys");
                    break;
                case EChangeHeadTab.diy:
                    m_txt_title.text = Lang.Get("m_change_head_tab_diy");
                    break;
            } 
        }
    }
}
