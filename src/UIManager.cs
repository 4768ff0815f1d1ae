/*
 * Manages the UI windows: one current main window, a cache of up to five created main windows,
 * popups and system popups kept by name, a single tip, the network modal, the preload window, the
 * main background and the background music. A window change runs SwitchWin, then switchWin, which
 * closes the current window and calls OpenWin; OpenWin then updates the background, the navigation
 * and horn bars and the music. The shown window gets OnShow last. Windows that implement
 * INoticeResponder are registered with Common.facade when shown and removed when they are cleared
 * or destroyed. Popup and system popup changes update Common.isOpenPopwin or Common.isOpenSysPop
 * and send "vv_need_hide_gameobject".
 */
using UnityEngine;
using Game.FrameWork.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 窗口等ui管理
/// </summary>
public class UIManager : MonoBehaviour
{
    #region 基础成员

    /// <summary>
    /// 主窗口容器
    /// </summary>
    public UIRoot uiRoot;
    /// <summary>
    /// ui相机
    /// </summary>
    public UnityEngine.Camera mCamera;
    /// <summary>
    /// ui层
    /// </summary>
    public GameObject uiLayer;
    /// <summary>
    /// 滚动条层
    /// </summary>
    public GameObject horn_layer;
    /// <summary>
    /// 飘浮层
    /// </summary>
    public GameObject showLayer;
    /// <summary>
    /// 邀请界面
    /// </summary>
    public GameObject invitationLayer;
    /// <summary>
    /// 系统窗口顶层
    /// </summary>
    public GameObject sysTopLayer;
    /// <summary>
    /// 舞台最顶级
    /// </summary>
    public GameObject topTweenLayer;//最顶级特效窗口
    /// <summary>
    /// 关注左部动画层
    /// </summary>
    public GameObject left_follow_Layer;
    /// <summary>
    /// 鲜花左部动画层
    /// </summary>
    public GameObject left_flower_Layer;
    /// <summary>
    /// 跟层
    /// </summary>
    public GameObject root_layer;
    /// <summary>
    /// 战斗根节点
    /// </summary>
    public GameObject mBattleRoot;
    /// <summary>
    /// 战斗场景的缩放比
    /// </summary>
    public float mBattleRootScale;
    /// <summary>
    /// 屏幕中心到角的距离
    /// </summary>
    public float screenDistance;
    /// <summary>
    /// 屏幕半宽
    /// </summary>
    public int screen_w_half;
    /// <summary>
    /// 屏幕半高
    /// </summary>
    public int screen_h_half;
    /// <summary>
    /// 窗口显示类型
    /// </summary>
    public enum ShowType
    {
        AddToList,
        OverWritebility
    }
    #endregion


    #region 窗口 memeber
    /// <summary>
    /// 正常容器深度
    /// </summary>
    public const int rq_popup = 3500;
    /// <summary>
    /// 正常容器深度
    /// </summary>
    public const int rq_ui = 2900;
    /// <summary>
    /// 网络提示窗
    /// </summary>
    public const int pdeep_netmodal = 200;
    /// <summary>
    /// tips
    /// </summary>
    public const int deep_tips = 180;
    /// <summary>
    /// 系统alert深度
    /// </summary>
    public const float deep_sysalert = -550;
    /// <summary>
    /// 系统控制窗口深度
    /// </summary>
    public const int zdeep_sysPopup = 1600;
    /// <summary>
    /// 最多缓存的窗口数
    /// </summary>
    private const int MAXOPENWIN = 5;
	/// <summary>
	/// 屏幕宽高比
	/// </summary>
	public float screenpx = 1.5f;

    // 当前窗口
    private GameObject mCurrentWin = null;

    /// <summary>
    /// Running collider depth for system popups. It starts at deep_sysalert (-550), moves down with
    /// each OpenSysPopupWin, and goes back to -550 once the last system popup closes.
    /// </summary>
    private float mCSysAlertDepth = deep_sysalert;

    /// <summary>
    /// Name of the window shown before the current one. Set by switchWin, with "UI/Main/MainUIWin"
    /// when there was none.
    /// </summary>
    public string LastWinName = string.Empty;

    // 保存窗口
    private Dictionary<string, GameObject> mWinDic = new Dictionary<string, GameObject>();
    /// <summary>
    /// Window names in the order they were first created, used to evict cached windows. Reopening a
    /// cached window does not requeue it, so eviction follows creation order, not last use.
    /// </summary>
    private Queue<string> m_WinNameQueue = new Queue<string>();
    // 保存隐藏的窗口
    private Dictionary<string, GameObject> mHiddingWinDic = new Dictionary<string, GameObject>();
    // 保存弹出窗口
    private Dictionary<string, GameObject> mPopUpWinDic = new Dictionary<string, GameObject>();

    // 保存AlertTips
    private Dictionary<string, GameObject> mTipsDic = new Dictionary<string, GameObject>();

    // 当前tips
    private GameObject mCurrentTip = null;
    // 预载窗口
    private GameObject mPreLoadWin = null;
    // 主背景
    private GameObject mMainBg = null;
    //导航窗口
    private GameObject mNavigationWin = null;
    //滚动窗口
    private GameObject mHornInfo = null;
    // 网络提示窗口
    private int mNetModalNum = 0;
    /// <summary>
    /// Network modal, created on the first ShowNetWorkModal and then reused. It is deactivated on
    /// hide, not destroyed.
    /// </summary>
    private GameObject mNetModal = null;

    // 系统弹出窗口
    private Dictionary<string, GWindow> mSysPopupWinDic = new Dictionary<string, GWindow>();

    // 主背景
    private string mPreBgName = string.Empty;
    #endregion
    /// <summary>
    /// Start scale for popInTween; popups grow from 0.8 to 1.
    /// </summary>
    private Vector3 popTs = new Vector3(0.8f, 0.8f, 0.8f);
    private Vector3 popTp = new Vector3(0, 100, 0);
    public UIManager()
    {

    }

    /// <summary>
    /// Runs before other code uses the screen metrics. It measures everything against a 640-pixel
    /// design height.
    /// </summary>
    private void Awake()
    {
        mCamera = NGUITools.FindCameraForLayer(uiLayer.layer);
        // The battle root copies the UI root's scale, so battle objects match the scaled UI.
        mBattleRoot.transform.localScale = uiRoot.transform.localScale;
        mBattleRootScale = uiRoot.transform.localScale.x;
		// Width to height ratio; for example 1136x640 gives 1.775.
		screenpx = Screen.width * 1.0f / Screen.height;
        float scale = Screen.height * 1.0f / 640f;
        // Half-size of the screen in 640-high design units. For 1136x640, scale is 1, giving 568
        // by 320. For 2048x1536, scale is 2.4, giving 426 by about 320.
        screen_w_half = (int)(Screen.width / scale / 2f);
        screen_h_half = (int)(Screen.height / scale / 2f);
        // Distance from the center to a corner in design units. For 568 by 320 this is about 652.
        screenDistance = Vector2.Distance(Vector2.zero, new Vector2(screen_w_half, screen_h_half));
    }
  
    #region 主背景
    /// <summary>
    /// 切换背景
    /// </summary>
    public void ChangeMainBg()
    {
        // The background object is created once, on the first call, and reused afterwards.
        if (mMainBg == null)
        {
            mMainBg = Common.res.AddChildLocal(uiLayer, "UI/Common/MainBg");
        }
        _changeMainBg();
    }
    private void _changeMainBg()
    {
        // The background texture name comes from the current window's winName. Any window not in
        // the switch gets "bg_05".
        string winName = string.Empty;
        string bgName = "bg_05";
        bool isTurn = false;
        if (mCurrentWin != null && mCurrentWin.GetComponent<GWindow>() != null)
        {
            GWindow g = mCurrentWin.GetComponent<GWindow>();
            winName = g.winName;

            switch (winName)
            {
                case "UI/Store/StoreUIWin":
                case "UI/Store/FreeZuanPopWin":
                    bgName = "bg_03"; break;
                case "UI/Battle/GameViewWin":
                    bgName = "bg_04"; break;
                case "UI/Activity/ChestUIWin":
                    bgName = "bg_06"; break;
                default:
                    bgName = "bg_05"; break;
            }

        }
        else
        {
            // With no current window, or one without a GWindow, the "txt_content" child of the
            // background is shown. Otherwise it is hidden.
            isTurn = true;
        }
        // The texture is requested only when the name changes. mPreBgName is set right after the
        // request, so repeated calls for the same window skip reloading.
        if (bgName != mPreBgName)
        {
            Common.res.GetBg(bgName, (asset) =>
            {
                mMainBg.SetActive(true);
                mMainBg.GetComponentInChildren<UITexture>().mainTexture = asset as Texture;
                // Screens narrower than 1.4:1 get a taller texture so it fills the screen. For
                // 1024x768 (1.33): 768 * (960/1024) + 10 = 730. Wider screens use 640.
                if (Screen.width * 1.0f / Screen.height < 1.4)//是ipad
                {
                    mMainBg.GetComponentInChildren<UITexture>().height = (int)(Screen.height * (960.0f / Screen.width)) + 10;
                }
                else
                {
                    mMainBg.GetComponentInChildren<UITexture>().height = 640;
                }
            });
            mPreBgName = bgName;
        }
        if (mMainBg != null)
        {
            mMainBg.transform.FindChild("txt_content").gameObject.SetActive(isTurn);
        }
    }
    #endregion 
    #region win function
    /// <summary>
    /// 切换窗口,加载窗口时如果在缓存池找到预设,则打开,否则重新生成
    /// 打开后加入缓存管理中
    /// </summary>
    /// <param name="winName"></param>
    public void SwitchWin(string winName, object showData = null, bool isClear = true, bool isReloadCurrentWin = false)
    {
        // Asking for the window that is already current does nothing, unless isReloadCurrentWin
        // forces a close and reopen.
        if (mWinDic.ContainsKey(winName) && mWinDic[winName] == mCurrentWin && !isReloadCurrentWin)
        {
            // do nothing
            return;
        }


        // 直接打开窗口
        switchWin(winName, showData, isClear);
    }

    /// <summary>
    /// 执行切换窗口,加载窗口时如果在缓存池找到预设,则打开,否则重新生成
    /// </summary>
    /// <param name="winName"></param>
    private void switchWin(string winName, object showData, bool isClear)
    {
        // The previous name is read before CloseCurrentWin, because that call sets mCurrentWin to
        // null.
        string lastWinName = string.Empty;

        if (mCurrentWin != null)
        {
            lastWinName = mCurrentWin.GetComponent<GWindow>().winName;
        }

        CloseCurrentWin(isClear);//关闭当前的一层
        // Taking the target out of the hidden set means OpenWin's eviction no longer protects it
        // while it is the active window.
        if (mHiddingWinDic.ContainsKey(winName))
        {
            mHiddingWinDic.Remove(winName);
        }
        OpenWin(winName, true);
        mCurrentWin.SetActive(true);
        // preWin is the target that winBack later returns to.
        mCurrentWin.GetComponent<GWindow>().preWin = lastWinName;
        if (lastWinName == string.Empty)//为空则返回到主界面
        {
            string homeWinName = "UI/Main/MainUIWin";
            LastWinName = homeWinName;
        }
        else
        {
            LastWinName = lastWinName;
        }
        // Both branches end in OnShow. A null showData is passed on as null.
        if (showData != null)
        {
            mCurrentWin.GetComponent<GWindow>().OnShow(showData);
        }
        else
        {
            mCurrentWin.GetComponent<GWindow>().OnShow(null);
        }
    }

    /// <summary>
    /// 打开窗口
    /// </summary>
    /// <param name="winName"></param>
    private void OpenWin(string winName, bool isRegistFacade)
    {
        GWindow currentGWin = null;
        // A cached window is reused as it stands. Only a new window goes through creation,
        // queueing and eviction.
        if (mWinDic.ContainsKey(winName))
        {
            // 如果该Win 存放在字典中直接打开
            mCurrentWin = mWinDic[winName];
            currentGWin = mCurrentWin.GetComponent<GWindow>();
        }
        else
        {
            // 直接生成面板
            mCurrentWin = Common.res.AddChildLocal(uiLayer, winName);
            currentGWin = mCurrentWin.GetComponent<GWindow>();
            if (currentGWin == null)
            {
                Debug.LogError("窗口:" + winName + "没有挂载对应的GWindow脚本");
            }
            // A missing GWindow is logged just above. This line still needs one, because it writes
            // winName.
            currentGWin.winName = winName;
            m_WinNameQueue.Enqueue(winName);
            mWinDic.Add(winName, mCurrentWin);

            // Once a sixth window is created, the oldest queued name is taken out. If that window
            // is hidden with isClear false, it goes back to the end of the queue and stays cached.
            // Otherwise it is destroyed, dropped from mWinDic, and unused assets are unloaded.
            // Only one name is checked per open.
            if (m_WinNameQueue.Count > 5)
            {
                string headWinName = m_WinNameQueue.Dequeue();
                if (mHiddingWinDic.ContainsKey(headWinName))
                {
                    m_WinNameQueue.Enqueue(headWinName);
                }
                else
                {
                    GameObject removeGameWin = mWinDic[headWinName];
                    mWinDic.Remove(headWinName);
                    MyTools.Destroy(removeGameWin);
                    Resources.UnloadUnusedAssets();
                }
            }
        }
        // With isRegistFacade true, a responder window is registered again even when it comes from
        // the cache.
        if (currentGWin is INoticeResponder && isRegistFacade) //注册
        {
            Common.facade.RegisterResponder(currentGWin as INoticeResponder);
        }
        // These run after mCurrentWin is set, since each one reads the newly opened window.
        ChangeMainBg();
        showMainUI();
        OpenWindowNeedToDO();
	}

    /// <summary>
    /// 打开窗口需要做的事情
    /// </summary>
    public void OpenWindowNeedToDO()
    {
        GWindow currentGWin = mCurrentWin.GetComponent<GWindow>();
        // The battle view plays BGM 1001 if battle music is on. Every other window plays 1002 only
        // when both main-music flags are set. Otherwise music stops.
        if (currentGWin.winName == "UI/Battle/GameViewWin")
        {
            if (Common.audio.isPlayBattleBGM)
            {
                Common.audio.PlayBGM(1001);
            }
            else
            {
                Common.audio.StopBGM();
            }
        }
        else
        {
            if (Common.isOpenMainBgSound && Common.audio.isPlayMainBGM)
            {
                Common.audio.PlayBGM(1002);
            }
            else
            {
                Common.audio.StopBGM();
            }
        }
    }

    /// <summary>
    /// 关闭当前打开窗口
    /// </summary>
    public void CloseCurrentWin(bool isClear)
    {
        // Does nothing when there is no current window.
        if (mCurrentWin != null)
        {
            GWindow gw = mCurrentWin.GetComponent<GWindow>();

            mCurrentWin.SetActive(false);
            // With isClear true, the window gets OnHide and is unregistered. With isClear false,
            // it stays registered and is kept in mHiddingWinDic so eviction skips it.
            // Dictionary.Add throws if that name is already stored there.
            if (isClear)
            {
                gw.OnHide();
            }
            else
            {
                // 保存窗口
                mHiddingWinDic.Add(gw.winName, mCurrentWin);
            }

            if (gw is INoticeResponder && isClear)
            {
                Common.facade.RemoveResponder(gw as INoticeResponder);
            }

            mCurrentWin = null;
        }

    }

    /// <summary>
    /// 打开弹出窗口
    /// </summary>
    /// <param name="winName"></param>
    public GameObject OpenPopUpWindow(string winName, GameObject parent, object showData = null, bool needAddModal = true)//全局配置无数据显示方式
    {
        // An already open popup is returned as it is, without a second OnShow or any change to its
        // depth.
        if (mPopUpWinDic.ContainsKey(winName))
        {
            return mPopUpWinDic[winName];
        }

        // 添加到parent子对象上
        // 
        int posDepth = MyTools.CalculateNextUIPanelDepth(parent);
        GWindow win = null;
        if (mPopUpWinDic.ContainsKey(winName))
        {
            win = mPopUpWinDic[winName].GetComponent<GWindow>();
        }
        else
        {
            win = Common.res.AddChildLocal(parent, winName).GetComponent<GWindow>();
        }
        win.winType = GWindow.GWinType.Popup;
        win.winName = winName;

        if (win == null)
        {
            throw new Exception("window (" + winName + ") must have component Gwindow on it!!");
        }
        if (win is INoticeResponder)
        {
            Common.facade.RegisterResponder(win as INoticeResponder);
        }

        // The window's own UIPanel is required. Its depth, render queue and sorting order are set
        // below.
        UIPanel parentPanel = win.GetComponent<UIPanel>();
        if (parentPanel == null)
        {
            throw new Exception("window (" + winName + ") must have component UIPanel on it!!");
        }


        parentPanel.depth = posDepth;

        MyTools.AdjustPanelsDepth(parentPanel.gameObject, posDepth);
        float colliderDepth = MyTools.CalculateNextColliderDepth(parentPanel.gameObject);

        if(needAddModal)
        {
            AddModal(parentPanel.gameObject, colliderDepth);
        }

        // The collider depth passed to the window's colliders is one lower than the value given to
        // AddModal; for example, -20 becomes -21.
        colliderDepth--;
        parentPanel.renderQueue = UIPanel.RenderQueue.StartAt;
        parentPanel.startingRenderQueue = 4100 + posDepth;
        parentPanel.sortingOrder = posDepth;

        MyTools.AdjustColliderDepth(parentPanel.gameObject, colliderDepth);

        mPopUpWinDic.Add(win.winName, win.gameObject);

        // These popups appear without the bounce scale tween. All others play popInTween.
        if(winName != "UI/Battle/GameOverPop"
			 && winName != "UI/Battle/VHModeRewardPop"
			 && winName != "UI/Evolve/EvolveListUIWin"
			 && winName != "UI/Social/SeasonJifenShow"
			 && winName != "UI/Common/FollowPop"
			 && winName != "UI/Team/TeamGxShow")
        {
            popInTween(win);
        }
        win.OnShow(showData);
        // This runs after the Add above, so the count is at least one here.
        if (mPopUpWinDic.Count <= 0)
        {
            Common.isOpenPopwin = false;
        }
        else
        {
            Common.isOpenPopwin = true;
        }
		Common.facade.SendNotification("vv_need_hide_gameobject");
        return win.gameObject;
    }
    /// <summary>
    /// Scales the popup from popTs (0.8) up to 1 over 0.3 seconds, using NGUI's BounceIn curve.
    /// </summary>
    private void popInTween(GWindow gwin)
    {
        TweenScale tweenIn = TweenScale.Begin(gwin.gameObject, 0.3f, Vector3.one);
        tweenIn.from = popTs;
		tweenIn.method = UITweener.Method.BounceIn;
    }
    /// <summary>
    /// 打开弹出窗口
    /// </summary>
    /// <param name="winName"></param>
    public GameObject OpenPopUpWindow(string winName, object showData = null, bool needAddModal = true)//全局配置无数据显示方式
    {
        // Uses uiLayer as the parent.
        return OpenPopUpWindow(winName, uiLayer, showData, needAddModal);
    }

    /// <summary>
    /// 关闭弹出窗口根据窗口名
    /// </summary>
    /// <param name="winName"></param> 
    public void ClosePopUpWinByName(string winName)
    {
        // Unknown names are ignored.
        if (mPopUpWinDic.ContainsKey(winName))
        {
            ClosePopUpWin(mPopUpWinDic[winName]);
        }
    }

    /// <summary>
    /// 关闭弹出窗口
    /// </summary>
    /// <param name="go"></param>
    public void ClosePopUpWin(GameObject go)
    {
        GWindow win = go.GetComponent<GWindow>();

        // Only a popup stored under its winName is hidden, unregistered and destroyed. The flag
        // and notification below update either way.
        if (mPopUpWinDic.ContainsKey(win.winName))
        {
            mPopUpWinDic.Remove(win.winName);
            win.OnHide();

            if (win is INoticeResponder)
            {
                Common.facade.RemoveResponder(win as INoticeResponder);
            }

            MyTools.Destroy(go);

        }

        if (mPopUpWinDic.Count <= 0)
        {
            Common.isOpenPopwin = false;
        }
        else
        {
            Common.isOpenPopwin = true;
        }
		Common.facade.SendNotification("vv_need_hide_gameobject");
    }

    /// <summary>
    /// 关闭弹出窗口
    /// </summary>
    public void CloseAllPopUpWin()
    {
        // Every popup is hidden, unregistered and destroyed inside the loop. The dictionary is
        // cleared only afterwards, since it cannot change while being enumerated.
        foreach (GameObject win in mPopUpWinDic.Values)
        {
            GWindow g = win.GetComponent<GWindow>();

            g.OnHide();

            if (g is INoticeResponder)
            {
                Common.facade.RemoveResponder(g as INoticeResponder);
            }
            MyTools.Destroy(win);
        }

        mPopUpWinDic.Clear();
        Common.isOpenPopwin = false;
		Common.facade.SendNotification("vv_need_hide_gameobject");
    }
    #endregion
    #region 控制显示与隐藏


    /// <summary>
    /// 显示导航与滚动条
    /// </summary>
    private void showMainUI()
    {
        GWindow win = mCurrentWin.GetComponent<GWindow>();
        GWindow s_win = null;
        // The navigation bar shows on every window except the login and battle views. It is
        // created and registered once; later shows only call OnShow again. On those two views it
        // gets OnHide and is deactivated.
        if (win.winName != "UI/Main/LoginWin" && win.winName != "UI/Battle/GameViewWin")//主界面
        {
            if (mNavigationWin == null)//生成时
            {
                mNavigationWin = Common.res.AddChildLocal(uiLayer, "UI/Common/NavigationWin");
                s_win = mNavigationWin.GetComponent<GWindow>();
                if (s_win is INoticeResponder)
                {
                    Common.facade.RegisterResponder(s_win as INoticeResponder);
                }
                s_win.OnShow(null);
            }
            else
            {
                s_win = mNavigationWin.GetComponent<GWindow>();
                s_win.OnShow(null);
            }
            mNavigationWin.SetActive(true);
        }
        else if (mNavigationWin != null)
        {
            s_win = mNavigationWin.GetComponent<GWindow>();
            s_win.OnHide();
            mNavigationWin.SetActive(false);
        }

        // The horn bar is created once on horn_layer, registered and shown. This method never
        // hides it.
        if (mHornInfo == null)
        {
			mHornInfo = Common.res.AddChildLocal(horn_layer, "UI/Common/HornInfoItem");
            GWindow f_win = mHornInfo.GetComponent<GWindow>();
            if (f_win is INoticeResponder)
            {
                Common.facade.RegisterResponder(f_win as INoticeResponder);
            }
            f_win.OnShow(null);
        }
    }
    #endregion

    #region 添加模态窗口,用于挂起弹出的子窗口
    /// <summary>
    /// 为父窗口添加modal窗
    /// </summary>
    /// <param name="parent"></param>
    private void AddModal(GameObject parent,float colliderDepth)
    {
        // Adds the "UI/Common/Modal" prefab under parent through Common.res.AddChildLocal.
        GameObject modalWin = Common.res.AddChildLocal(parent, "UI/Common/Modal");
    }
    #endregion
    #region NetWork Modal

    public void ShowNetWorkModal()
    {
        if (mNetModal == null)
        {
            mNetModal = Common.res.AddChildLocal(uiLayer, "UI/Common/NetModal");
        }

        UIPanel netPanel = mNetModal.GetComponent<UIPanel>();
		GWindow netWindow = mNetModal.GetComponent<GWindow>();
        // isHidden guards registration and OnShow, so repeated calls, such as one per send, only
        // reset the depth below.
        if (netWindow.isHidden)
        {
            if (netWindow is INoticeResponder)
            {
                Common.facade.RegisterResponder(netWindow as INoticeResponder);
            }
            mNetModal.SetActive(true);
            netWindow.OnShow(null);
            netWindow.isHidden = false;
        }
        // Depth and sorting order are set to 200 on every call.
        netPanel.depth = pdeep_netmodal;
        netPanel.sortingOrder = pdeep_netmodal;
    }

    /// <summary>
    /// Needs mNetModal to already exist from ShowNetWorkModal.
    /// </summary>
    public void HideNetWorkModal()
    {
        GWindow netWindow = mNetModal.GetComponent<GWindow>();
		if (netWindow is INoticeResponder) {
			Common.facade.RemoveResponder (netWindow as INoticeResponder);
		}
        netWindow.isHidden = true;
        netWindow.OnHide();
        netWindow.gameObject.SetActive(false);
    }


    /// <summary>
    /// 窗口返回
    /// </summary>
    public void WinBack(object showData = null)
    {
        winBack(mCurrentWin, showData);
    }

    /// <summary>
    /// 执行窗口返回
    /// </summary>
    private void winBack(GameObject win, object showData)
    {
        // Returns to the preWin that switchWin recorded on the current window.
        GWindow gw = win.GetComponent<GWindow>();
        if (gw == null)
        {
            throw new Exception("当前窗口不是Gwindow");
        }

        string preWinName = gw.preWin;

        // With no recorded previous window, it only logs and returns, so the current window stays
        // open.
        if (gw.preWin == string.Empty)
        {
            Debug.LogError("无法找到前置窗口");
            return;
        }

        if (mHiddingWinDic.ContainsKey(preWinName))
        {
            mHiddingWinDic.Remove(preWinName);
        }

        // The window being left is always cleared: it gets OnHide and is unregistered. The
        // reopened window keeps its earlier preWin.
        CloseCurrentWin(true);
        OpenWin(preWinName, true);
        mCurrentWin.SetActive(true);
        mCurrentWin.GetComponent<GWindow>().OnShow(showData);
    }

    #endregion
    #region 提示框

    /// <summary>
    /// 显示Tips
    /// </summary>
    /// <param name="tipsName"></param>
    public void ShowTips(string tipsName, object showData = null)
    {
        // The previous tip is hidden, unregistered and destroyed first. At most one tip exists at
        // a time.
        CloseTips();

        GWindow win = null;
        if (mTipsDic.ContainsKey(tipsName))
        {
            mCurrentTip = mTipsDic[tipsName];
        }
        else
        {
            mCurrentTip = Common.res.AddChildLocal(showLayer, tipsName);
        }
        win = mCurrentTip.GetComponent<GWindow>();

        if (win == null)
        {
            throw new Exception("tip (" + tipsName + ") must have component Gwindow on it!!");
        }

        if (win is INoticeResponder)
        {
            Common.facade.RegisterResponder(win as INoticeResponder);
        }

        UIPanel parentPanel = win.GetComponent<UIPanel>();
        if (parentPanel == null)
        {
            throw new Exception("tip (" + tipsName + ") must have component UIPanel on it!!");
        }

        // Tips use depth and sorting order 180.
        parentPanel.depth = deep_tips;
        parentPanel.sortingOrder = deep_tips;
        win.OnShow(showData);
        mCurrentTip.SetActive(true);
    }

    /// <summary>
    /// 隐藏Tips
    /// </summary>
    public void CloseTips()
    {
        if (mCurrentTip != null)
        {
            GWindow gw = mCurrentTip.GetComponent<GWindow>();

            gw.OnHide();

            if (gw is INoticeResponder)
            {
                Common.facade.RemoveResponder(gw as INoticeResponder);
            }
            MyTools.Destroy(mCurrentTip);
            mCurrentTip = null;
        }
    }
    #endregion

    #region 预载窗口
    public void ShowPreLoadWin()
    {
        // Each call creates a new preload window. HidePreLoadWin destroys it.
        mPreLoadWin = Common.res.AddChildLocal(uiLayer, "UI/Common/PreLoadWin");
        ChangeMainBg();
    }

    public void HidePreLoadWin()
    {
        GameObject.Destroy(mPreLoadWin);
    }


    public UILabel PreLoadInfo
    {
        // Readable only while the preload window exists.
        get { return mPreLoadWin.GetComponent<PreLoadWin>().m_txt_info; }
    }
    #endregion
    #region 系统弹出窗口
    public void OpenSysPopupWin(string winName, GameObject parent, object data, int zdeep = 0, bool needAddModal = true)
    {
        // A system popup already open under this name is not opened again.
        if (mSysPopupWinDic.ContainsKey(winName))
        {
            return;
        }

        GWindow win = Common.res.AddChildLocal(parent, winName).GetComponent<GWindow>();
        win.winName = winName;

        if (win is INoticeResponder)
        {
            Common.facade.RegisterResponder(win as INoticeResponder);
        }

        // The counter drops twice. From -550 it goes to -551 and then -552, which becomes
        // colliderDepth. The counter then takes the value AdjustColliderDepth returns, so the next
        // system popup starts below this one.
        mCSysAlertDepth--;
        float posDepth = mCSysAlertDepth;
        mCSysAlertDepth--;
        float colliderDepth = 0;
        colliderDepth = mCSysAlertDepth;

        mCSysAlertDepth = MyTools.AdjustColliderDepth(win.gameObject, colliderDepth);

        if(needAddModal)
        {
            AddModal(win.gameObject, mCSysAlertDepth);
        }

        // The UI depth is the parent's next depth, raised to at least 1601 so system popups sit
        // above zdeep_sysPopup (1600).
        int uiDepth = NGUITools.CalculateNextDepth(parent);
        if (uiDepth <= zdeep_sysPopup)
        {
            uiDepth = zdeep_sysPopup + 1;
        }

        NGUITools.AdjustDepth(win.gameObject, uiDepth);
        win.GetComponent<UIPanel>().sortingOrder = uiDepth;

        mSysPopupWinDic.Add(winName, win);
        popInTween(win);
        win.OnShow(data);
        if (mSysPopupWinDic.Count <= 0)
        {
            Common.isOpenSysPop = false;
        }
        else
        {
            Common.isOpenSysPop = true;
        }
		Common.facade.SendNotification("vv_need_hide_gameobject");
    }

    public void CloseSysPopupWin(string winName)
    {
        // Unknown names skip the teardown, but the flag and notification are still updated.
        if (mSysPopupWinDic.ContainsKey(winName))
        {
            GWindow win = mSysPopupWinDic[winName];
            if (win is INoticeResponder)
            {
                Common.facade.RemoveResponder(win as INoticeResponder);
            }
            mSysPopupWinDic.Remove(winName);
            win.OnHide();
            GameObject.Destroy(win.gameObject);

            // When the last system popup closes, the depth counter goes back to -550.
            if (mSysPopupWinDic.Count == 0)
            {
                mCSysAlertDepth = deep_sysalert;
            }
        }
        if (mSysPopupWinDic.Count <= 0)
        {
            Common.isOpenSysPop = false;
        }
        else
        {
            Common.isOpenSysPop = true;
        }
		Common.facade.SendNotification("vv_need_hide_gameobject");
    }

    /// <summary>
    /// Checks by name only, against the system popup dictionary.
    /// </summary>
    public bool IsSysPopupWinOpen(string winName)
    {
        return mSysPopupWinDic.ContainsKey(winName);
    }
    #endregion
}
