/*
 * Popup with a single close button that closes this window by its own name.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;

public class TeamGXBPop : GWindow
{
	public GameObject m_btn_close;

    public TeamGXBPop()
    {
    }

    private void Awake()
    {
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }
}
