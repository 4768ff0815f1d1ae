/*
 * Animated popup for a points gain. OnShow reads the old and new points and tiers from a
 * Hashtable, shows the old tier icon and old points with a "+gain" label, and slides the window
 * down. When that tween ends, TwTop floats the gain label upward, and when that ends, setNew swaps
 * in the new tier icon and points. A coroutine closes the window five seconds after OnShow. OnHide
 * clears the icon, resets the top flag and sends the top-tip notification.
 */
using UnityEngine;
using System.Collections;

public class SeasonJifenShow : GWindow {

    public UILabel m_txt_jifen;

    public UILabel m_txt_jifen_add;

    public GameObject m_go_season;

    private InfoModel mInfoModel;

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }

    int showJifen=0;
    int oldJifen=0;
    int oldDuanWei=1;
    int newJifen = 0;
    int newDuanwei = 1;
    public override void OnShow (object data = null)
    {
        // The flag stays true while this popup is open and is reset in OnHide.
        Common.topIsShowJf = true;
        TweenPosition tw2=TweenPosition.Begin(this.gameObject,0.5f,new Vector3(0f,-80f,0f));
        tw2.from = Vector3.zero;
        // The chain continues by method name: TwTop runs on eventReceiver when this tween
        // finishes, so renaming TwTop or setNew breaks the sequence without a compile error.
        tw2.callWhenFinished = "TwTop";
        tw2.eventReceiver = this.gameObject;

        // data must be a Hashtable holding all five keys with integer text. A missing key makes
        // ToString throw, and non-numeric text makes int.Parse throw.
        Hashtable info = (Hashtable)data;
        showJifen = int.Parse(info["showJifen"].ToString());
        oldJifen = int.Parse(info["oldJifen"].ToString());
        oldDuanWei = int.Parse(info["oldDuanWei"].ToString());
        newJifen = int.Parse(info["newJifen"].ToString());
        newDuanwei = int.Parse(info["newDuanwei"].ToString());

        MyTools.DestroyChildren(m_go_season);
        int icon = StaticDataModel.mStaticSeasonDic[oldDuanWei].icon;
        Common.res.GetSeasonId(icon, delegate(Object asset) {
            GameObject temp = (GameObject)asset as GameObject;
            Common.res.AddChildNotWindows(this.m_go_season,temp);
        });

        this.m_txt_jifen.text = oldJifen.ToString();
        this.m_txt_jifen_add.text = "+"+ showJifen.ToString();
        // The close timer starts here, regardless of the tweens, so the window closes after five
        // seconds even if the animation has not finished.
        StartCoroutine("closeWin");

    }

    void TwTop()
    {
        TweenPosition tw = TweenPosition.Begin(this.m_txt_jifen_add.gameObject, 0.5f, new Vector3(135f, 20f, 0f));
        tw.from = new Vector3(135f, 0f, 0f);
        tw.callWhenFinished = "setNew";
        tw.eventReceiver = this.gameObject;
    }

    void setNew()
    {
        // The old tier icon is removed before loading the new one, so only one icon remains once
        // the callback attaches it.
        MyTools.DestroyChildren(m_go_season);
        int icon = StaticDataModel.mStaticSeasonDic[newDuanwei].icon;
        Common.res.GetSeasonId(icon, delegate(Object asset) {
            GameObject temp = (GameObject)asset as GameObject;
            Common.res.AddChildNotWindows(this.m_go_season,temp);
        });
        this.m_txt_jifen.text = newJifen.ToString();
        this.m_txt_jifen_add.text = "";
    }

    IEnumerator closeWin()
    {
        yield return new WaitForSeconds(5f);
        Common.ui.CloseSysPopupWin(winName);
    }

    public override void OnHide ()
    {
        // Clearing the icon holder here lets the next OnShow start without a stale tier icon.
        MyTools.DestroyChildren(m_go_season);
        Common.topIsShowJf = false;
        Common.facade.SendNotification("mm_top_show_tip");
    }

}
