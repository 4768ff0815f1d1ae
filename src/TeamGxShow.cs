/*
 * Shows a brief contribution-gain banner. OnShow slides the window in, raises the two gain labels
 * when the slide finishes, and closes the window after two seconds, while Common.topIsShowGx marks
 * the banner as showing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TeamGxShow : GWindow
{
    public UILabel m_txt_gx_add;
    public UILabel m_txt_gxb_add;

    public TeamGxShow()
    {
    }
    
    public override void OnShow(object data = null)
    {
        Common.topIsShowGx = true;
        // With no data, nothing animates and the close coroutine is not started.
        if(data != null)
        {
            Hashtable ht = data as Hashtable;
            string gxadd = ht["showgx"].ToString();
            string gxbadd = ht["showgxb"].ToString();

            TweenPosition tp1 = TweenPosition.Begin(gameObject, 0.5f, new Vector3(0, -80, 0));
            tp1.from = Vector3.zero;
            // When the tween ends it calls TwTop by name on eventReceiver, which is how this
            // private method is reached.
            tp1.callWhenFinished = "TwTop";
            tp1.eventReceiver = gameObject;

            m_txt_gx_add.text = "+" + gxadd;
            m_txt_gxb_add.text = "+" + gxbadd;
            StartCoroutine("closeWin");
        }
    }

    private void TwTop()
    {
        TweenPosition tp2 = TweenPosition.Begin(m_txt_gx_add.gameObject, 2f, new Vector3(-65, 20f, 0));
        tp2.from = new Vector3(-65, 0, 0);

        TweenPosition tp3 = TweenPosition.Begin(m_txt_gxb_add.gameObject, 2f, new Vector3(105, 20f, 0));
        tp3.from = new Vector3(105, 0, 0);
    }

    IEnumerator closeWin()
    {
        yield return new WaitForSeconds(2);
        Common.ui.CloseSysPopupWin(winName);
    }

    public override void OnHide()
    {
        Common.topIsShowGx = false;
        // Sent on every hide, including hides after a show with no data.
        Common.facade.SendNotification("mm_top_show_tip");
    }
}
