/*
 * Builds the rows of the friend screens from the server's friend, Chouren and Pingbi structures.
 * The older overloads take sex and the custom picture as separate arguments, and the newer ones
 * read them from the structure. Every overload except the Pingbi one maps picId through the static
 * ball table, and all of them clear isDelSelect and isShowDel.
 */
using Game.FrameWork.Core;
using UnityEngine;

public class FriendVO
{
    public long roleId;
    public string nick = string.Empty;
    public int picId;
    public string diyPicId = string.Empty;
    public int roomType;
    public int state;
    public int lv;
    public int eatedCount;
    public bool isCHouRen;
    public bool isPingbi;
    public int sex;
    /// <summary>
    /// Stays -1 except when filled from StNewFriend.friendState.
    /// </summary>
    public int hf = -1;//hufen
    public bool isDelSelect;
    public bool isShowDel;

    public FriendVO()
    {

    }

    /// <summary>
    /// sex and stcospic come from lists that run parallel to the reply's main list; eatedCount
    /// stays 0.
    /// </summary>
    public static FriendVO Parse(StFriend st, int sex,string stcospic)
    {
        FriendVO vo = new FriendVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.lv = st.lv;
        vo.sex = sex;
        // An id of -1 is kept; any other id is replaced by the picId of its static ball table
        // entry.
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
            vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
        }
        vo.diyPicId = stcospic;
        vo.isCHouRen = false;
        vo.isPingbi = false;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        vo.hf = -1;
        return vo;
    }

    public static FriendVO Parse(StChouren st, int sex, string stcospic)
    {
        FriendVO vo = new FriendVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.lv = st.lv;
        vo.sex = sex;
        // Only the two Chouren overloads set isCHouRen and fill eatedCount, here from the server's
        // count.
        vo.eatedCount = st.count;
        vo.isCHouRen = true;
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
            vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
        }
        vo.diyPicId = stcospic;
        vo.isPingbi = false;
        vo.hf = -1;
        vo.isDelSelect = false;
        vo.isShowDel = false;

        return vo;
    }

    /// <summary>
    /// Unlike the other overloads, this copies picId straight from the server without the ball
    /// table lookup, and it leaves roomType and state at 0.
    /// </summary>
    public static FriendVO Parse(StPingbi st)
    {
        FriendVO vo = new FriendVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.picId = st.picId;
        vo.lv = st.lv;
        vo.sex = st.sex;
        vo.diyPicId = st.cosDiyPicId;
        vo.isCHouRen = false;
        vo.isPingbi = true;
        vo.hf = -1;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        return vo;
    }

    //********************new
    public static FriendVO Parse(StNewChouren st)
    {
        FriendVO vo = new FriendVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.lv = st.lv;
        vo.sex = st.sex;
        vo.eatedCount = st.count;
        vo.isCHouRen = true;
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
            vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
        }
        vo.diyPicId = st.cosDiyPicId;
        vo.isPingbi = false;
        vo.hf = -1;
        vo.isDelSelect = false;
        vo.isShowDel = false;

        return vo;
    }

    public static FriendVO Parse(StNewFriend st)
    {
        FriendVO vo = new FriendVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.lv = st.lv;
        vo.sex = st.sex;
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
            vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
        }
        vo.diyPicId = st.cosDiyPicId;
        vo.isCHouRen = false;
        vo.isPingbi = false;
        // The only overload that fills hf; all the others set it to -1.
        vo.hf = st.friendState;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        return vo;
    }
}
