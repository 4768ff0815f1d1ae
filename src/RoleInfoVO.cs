/*
 * Turns another player's profile reply into a view object. It maps the ball id to its picture
 * through mStaticBallDic, turns integer flags into bools and builds the photo list.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleInfoVO  {
    public long roleId;
    public int picId;
    public int lv;
    public int playcount;
    public int winCount;
    public int killMax;
    public int maxWeight;
    public int killSum;
    public int roomType;
    public bool isFollow;
    public bool isLiXin;
    public long teamId;
    public int fanNum;
    public int followNum;
    public bool isGuanZ;
    public int sex;
    public int zannum;
    public int zanstate;
    public int isPingbi;
    public string nick = string.Empty;
    public string diyPicId = string.Empty;
    public string teamName = string.Empty;
    public string country_id = string.Empty;
    public string city = string.Empty;
    public List<PhotoVO> photoLists = new List<PhotoVO>();
    /// <summary>
    /// Keeps -1 only until Parse sets it from friendState.
    /// </summary>
    public int hf = -1;
    public RoleInfoVO()
    {
    }
   public static RoleInfoVO Parse(GS2CGetOtherRoleBack st)
   {
       RoleInfoVO vo = new RoleInfoVO();
       vo.roleId = st.roleId;
       vo.nick = st.nickname;
       // A picId of -1 passes through unchanged. Any other value is a ball id that must be in
       // mStaticBallDic, and it becomes that ball's picId.
       if (st.picId == -1)
       {
           vo.picId = st.picId;
       }
       else
       {
           vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
       }
       vo.diyPicId = st.diyPicId;
       vo.lv = st.lv;
       vo.playcount = st.battleSum;
       vo.winCount = st.championSum;
       vo.killMax = st.devourMax;
       vo.maxWeight = st.weightMax;
       vo.killSum = st.devourSum;
       vo.isFollow = st.guanzhuState == 0 ? false : true;
       // isLiXin is inverted: it is true when online is 0.
       vo.isLiXin = st.online == 0 ? true : false;
       vo.roomType = st.roomType;
       vo.fanNum = st.fanNum;
       vo.followNum = st.followNum;
       vo.teamId = st.teamId;
       vo.teamName = st.teamName;
       vo.sex = st.sex;
       vo.city = st.city;
       vo.country_id = st.country;
       // isGuanZ is true only when roomType equals 5.
       vo.isGuanZ = st.roomType == 5 ? true : false;
       vo.zannum = st.dianzanCount;
       vo.zanstate = st.dianzanState;
       vo.isPingbi = st.isBlackList;
       // Each diyPics entry becomes a PhotoVO, kept in reply order.
       vo.photoLists.Clear();
       for (int i = 0; i < st.diyPics.Count; i++)
       {
           PhotoVO pvo = PhotoVO.Parse(st.diyPics[i]);
           vo.photoLists.Add(pvo);
       }
       vo.hf = st.friendState;
       return vo;
   }
}
