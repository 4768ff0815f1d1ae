using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

/// <summary>
/// Model for the store: buying roles, equipment, spores and shop items, switching spores, the new
/// picture list and the share figures. Coins, diamonds and owned items on the role come back with
/// the server's role refresh; this model keeps only the spore list and the ball time table.
/// </summary>
public class StoreModel : Model, INoticeResponder
{
    public const string NAME = "StoreModel";

    private List<StoreSporeVO> mSporeList = new List<StoreSporeVO>();
    private Dictionary<int, string> mBallTimeDic = new Dictionary<int, string>();

    public List<StoreSporeVO> sporeList { get { return mSporeList; } }
    public Dictionary<int, string> ballTimeDic { get { return mBallTimeDic; } }

    private IList<string> _noticeList = new string[] {
        RemoteNotification.BuyEquipBack,
        RemoteNotification.BuyPicBack,
        RemoteNotification.GetSporePackageBack,
        RemoteNotification.ChangeSporeBack,
        RemoteNotification.BuySporeBack,
        RemoteNotification.GetNewPicListBack,
        RemoteNotification.BuyItemShopBack,
        RemoteNotification.GetShareBack
    };

    public StoreModel()
        : base()
    {
        Common.facade.RegisterResponder(this);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case RemoteNotification.BuyEquipBack:
                onBuyEquipBack(note.Body as RemoteMessageVO);
                break;
            case RemoteNotification.BuyPicBack:
                onBuyPicBack(note.Body as RemoteMessageVO);
                break;
            case RemoteNotification.GetSporePackageBack:
                onGetSporePackageBack(note.Body as RemoteMessageVO);
                break;
            case RemoteNotification.ChangeSporeBack:
                onChangeSporeBack(note.Body as RemoteMessageVO);
                break;
            case RemoteNotification.BuySporeBack:
                onBuySporeBack(note.Body as RemoteMessageVO);
                break;
            case RemoteNotification.GetNewPicListBack:
                onGetNewPicListBack(note.Body as RemoteMessageVO);
                break;
            case RemoteNotification.BuyItemShopBack:
                onBuyItemShopBack(note.Body as RemoteMessageVO);
                break;
            case RemoteNotification.GetShareBack:
                onGetShareBack(note.Body as RemoteMessageVO);
                break;
        }
    }

    private void onBuyEquipBack(RemoteMessageVO data)
    {
        GS2CBuyEquipBack msg = data.MsgData as GS2CBuyEquipBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(StoreNote.MV_BUY_EQUIP_SUCC, msg.equipId);
        }
    }

    public void DoBuyEquipAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSBuyEquipAsk(id));
    }

    private void onBuyPicBack(RemoteMessageVO data)
    {
        GS2CBuyPicBack msg = data.MsgData as GS2CBuyPicBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(StoreNote.MV_BUY_ROLE_SUCC, msg.picId);
        }
    }

    public void DoBuyPicAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSBuyPicAsk(id));
    }

    /// <summary>
    /// The reply lists the spores the role owns; the list is replaced by it.
    /// </summary>
    private void onGetSporePackageBack(RemoteMessageVO data)
    {
        GS2CGetSporePackageBack msg = data.MsgData as GS2CGetSporePackageBack;
        if (data.ErrorCode == 0)
        {
            mSporeList.Clear();
            for (int i = 0; i < msg.spores.Count; i++)
            {
                mSporeList.Add(parseSpore(msg.spores[i]));
            }
            Common.facade.SendNotification(StoreNote.MV_GET_SPORE_PACKAGE_SUCC);
        }
    }

    public void DoGetSporePackageAsk()
    {
        Common.gServer.SendMsg(new C2GSGetSporePackageAsk());
    }

    private void onChangeSporeBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(StoreNote.MV_CHANGE_SPORE_SUCC);
        }
    }

    public void DoChangeSporeAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSChangeSporeAsk(id));
    }

    /// <summary>
    /// The bought spore replaces its entry in the list (a renewal) or is added to it.
    /// </summary>
    private void onBuySporeBack(RemoteMessageVO data)
    {
        GS2CBuySporeBack msg = data.MsgData as GS2CBuySporeBack;
        if (data.ErrorCode == 0)
        {
            StoreSporeVO vo = parseSpore(msg.spore);
            InfoModel infoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            vo.isSelect = vo.id == infoModel.selfRoleVO.sporeId;
            mSporeList.RemoveAll(delegate(StoreSporeVO s) { return s.id == vo.id; });
            mSporeList.Add(vo);
            Common.facade.SendNotification(StoreNote.MV_BUY_SPORE_SUCC, vo);
        }
    }

    public void DoBuySporeAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSBuySporeAsk(id));
    }

    /// <summary>
    /// Fills the ball time table: ball id to the time text the store shows as remaining days.
    /// </summary>
    private void onGetNewPicListBack(RemoteMessageVO data)
    {
        GS2CGetNewPicListBack msg = data.MsgData as GS2CGetNewPicListBack;
        if (data.ErrorCode == 0)
        {
            mBallTimeDic.Clear();
            for (int i = 0; i < msg.picInfo.Count; i++)
            {
                mBallTimeDic[msg.picInfo[i].id] = msg.picInfo[i].time;
            }
            Common.facade.SendNotification(StoreNote.MV_GET_NEW_PIC_LIST_SUCC);
        }
    }

    public void DoGetNewPicListAsk()
    {
        Common.gServer.SendMsg(new C2GSGetNewPicListAsk());
    }

    private void onBuyItemShopBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(StoreNote.MV_BUY_ITEM_SHOP_SUCC);
        }
    }

    public void DoBuyItemShopAsk(int id, int num)
    {
        Common.gServer.SendMsg(new C2GSBuyItemShopAsk(id, num));
    }

    /// <summary>
    /// The share window reads the four figures from a Hashtable keyed by the reply's field names.
    /// </summary>
    private void onGetShareBack(RemoteMessageVO data)
    {
        GS2CGetShareBack msg = data.MsgData as GS2CGetShareBack;
        if (data.ErrorCode == 0)
        {
            Hashtable ht = new Hashtable();
            ht["dailyShare"] = msg.dailyShare;
            ht["sumShare"] = msg.sumShare;
            ht["invitation"] = msg.invitation;
            ht["myUri"] = msg.myUri;
            Common.facade.SendNotification(StoreNote.MV_GET_SHARE_SUCC, ht);
        }
    }

    public void DoGetShareAsk()
    {
        Common.gServer.SendMsg(new C2GSGetShareAsk());
    }

    /// <summary>
    /// An owned spore: its static row, with the time the server sent as the time left.
    /// </summary>
    private StoreSporeVO parseSpore(StSporeInfo st)
    {
        StoreSporeVO vo = StoreSporeVO.Parse(st.id);
        vo.isGet = true;
        vo.timeOver = st.time;
        return vo;
    }
}
