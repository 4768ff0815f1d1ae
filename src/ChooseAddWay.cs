/*
 * Shows a popup with two ways to add team members. Either button opens the add-member window with
 * the matching chooseType and then closes this popup. Clicking the popup's own background closes
 * it.
 */
using UnityEngine;
using Game.FrameWork;

public class ChooseAddWay : GWindow
{
    public GameObject m_btn_hy;//好友加入
    public GameObject m_btn_dy;//导游加入

    private void Awake()
    {		
        UIEventListener.Get(m_btn_dy).onClick = onBtnDyClick;	
        UIEventListener.Get(m_btn_hy).onClick = onBtnHyClick;
        UIEventListener.Get(gameObject).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onBtnHyClick(GameObject go)
    {
        // The next window opens before this popup closes itself by its own winName.
        Common.ui.OpenPopUpWindow("UI/Battle/TeamBattleAddMumberWin", chooseType.hy, true);
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onBtnDyClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Battle/TeamBattleAddMumberWin", chooseType.dy, true);
        Common.ui.ClosePopUpWinByName(winName);
    }
}
