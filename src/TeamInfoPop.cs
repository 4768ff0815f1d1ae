/*
 * Popup that loads the team info prefab into m_info_layer on each show and destroys it on hide;
 * clearing the layer first keeps repeated shows from stacking copies.
 */
using UnityEngine;

public class TeamInfoPop : GWindow
{
    public GameObject m_s_close;
    public GameObject m_info_layer;

    public TeamInfoPop()
    {
    }

    private void Awake()
    {
        UIEventListener.Get(m_s_close).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }
    
    public override void OnShow(object data = null)
    {
        MyTools.DestroyChildren(m_info_layer);
        Common.res.GetTeamInfo(delegate(Object asset)
        {
            GameObject go = asset as GameObject;
            Common.res.AddChildNotWindows(m_info_layer, go);
        });
    }

    public override void OnHide()
    {
        MyTools.DestroyChildren(m_info_layer);
    }
}
