/*
 * Popup that shows a season info asset loaded on demand, and closes itself by its window name when
 * the close button is clicked.
 */
using UnityEngine;

public class SeasonInfoPop : GWindow {

    public GameObject m_btn_close;

    public GameObject m_info_layer;

    void Awake()
    {
        UIEventListener.Get(m_btn_close).onClick = this.onCloseClick;
    }

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow (object data = null)
    {
        // Clearing first stops a repeated show from stacking a second copy. The asset is attached
        // only in the load callback, so the layer can stay empty until it arrives.
        MyTools.DestroyChildren(m_info_layer);
        Common.res.GetSeasonInfo(delegate(Object asset) {
            GameObject temp = asset as GameObject;
            Common.res.AddChildNotWindows(this.m_info_layer,temp);
        });
    }

    public override void OnHide ()
    {
        MyTools.DestroyChildren(m_info_layer);
    }
}
