/*
 * Holds the local player's profile and builds it from server data joined with the static tables in
 * StaticDataModel. Parse(StRole) builds a full RoleVO, including the head avatar list from
 * ParseHead and the equip list from EquipParse. Parse(RoleVO, StRoleInfo) refreshes the scalar
 * fields of an existing object and leaves both lists alone. Each list gets one entry per static
 * table key, marks the owned ones, and is then sorted with a sortLastDay overload. That sort puts
 * owned entries before unowned ones, then orders by lastDay or lastCount, then by sortId
 * descending. The instance Parse(int) looks up an avatar in the built list.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleVO  {
    public int headId;
    public int picId;//使用那个星球
    public int lv;
    public long baseExp;//当前等级对应的经验
    public long exp;//经验值
    /// <summary>
    /// Experience needed for the next level, taken from mStaticRoleExpDic, or -1 when the table has
    /// no next level.
    /// </summary>
    public long maxExp;
    public long coin;//金币
    public int rmb;//人民币
    public int winCount;//胜利场次
    public int maxWeight;//最大体重
    public int killNum;//吞噬数量
    public int battleNum;//对局数量
    public int killMax;//单局最大吞噬量
    public int topRank;//排名
    public int equipId;
    public long teamId;
    public bool isBindAcc;
    public int ipState;
    public int groupState;
    public int energy;
    public bool isInVHBattle;
    public int sex;
    public int jifen;
    public int duanwei;
    public int sporeId;
    public int tailId;
    public int isfirstPay;
    public int team_gxz;
    public int team_gxb;
    public int flowernum;
    public int lbnum;
    public int pingbiState;
    /// <summary>
    /// Stays -1 until a Parse sets it.
    /// </summary>
    public long roleId = -1;
    public string nick = string.Empty;
    public string diyHeadId = string.Empty;
    /// <summary>
    /// After ParseHead this has one entry per key of mStaticBallDic, sorted with sortLastDay.
    /// </summary>
    public List<AvatarVO> headAvatarList = new List<AvatarVO>();
    public List<EquipVO> equipList = new List<EquipVO>();
    public int teamState = -1;
    public string teamName = string.Empty;
    /// <summary>
    /// Defaults to 1000 until Parse(StRole) overwrites it; the StRoleInfo overload never touches
    /// it.
    /// </summary>
    public int shareCoin = 1000;
    public RoleVO()
    {
    }

    /// <summary>
    /// Builds a new RoleVO from StRole and calls ParseHead and EquipParse to fill both lists.
    /// </summary>
    public static RoleVO Parse(StRole st)
    {
        RoleVO vo = new RoleVO();
        vo.roleId = st.roleid;
        vo.nick = st.nickname;
        vo.sex = st.sex;
        // A value of -1 is kept as it is. Any other value is a ball id that must be a key of
        // mStaticBallDic, and it is mapped to that ball's picId.
        if (st.diyPicId == -1)
        {
            vo.headId = -1;
        }
        else
        {
            vo.headId = StaticDataModel.mStaticBallDic[st.diyPicId].picId;
        }
        vo.diyHeadId = st.cosDiyPicId;
        vo.picId = st.picId;
        vo.groupState = st.groupState;
        vo.battleNum = st.battleNum;
        vo.killMax = st.killMax;
        vo.topRank = st.topRank;
        // ParseHead removes matched entries from st.headPicId as it goes, so that list is shorter
        // afterwards.
        ParseHead(vo, st.headPicId);
        vo.lv = st.lv;
        vo.exp = st.exp;
        vo.ipState = st.ipState;
        // Example: at lv 5, maxExp is the table value for 6 and baseExp is the value for 5. At the
        // top level, where the table has no entry for lv+1, maxExp is -1.
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv + 1))
        {
            vo.maxExp = StaticDataModel.mStaticRoleExpDic[st.lv+1];
        }
        else
        {
            vo.maxExp = -1;
        }
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv))
        {
           vo.baseExp = StaticDataModel.mStaticRoleExpDic[st.lv];
        }
        else
        {
            vo.baseExp = -1;
        }
        vo.coin = st.coin;
        vo.rmb = st.rmb;
        vo.winCount = st.winCount;
        vo.maxWeight = st.maxWeight;
        vo.killNum = st.killNum;
        vo.equipId = st.currentEquipId;
        // EquipParse likewise removes matched entries from st.equips.
        EquipParse(vo, st.equips);
        vo.teamId = st.teamId;
        vo.isBindAcc = st.state == 0 ? false : true;
        vo.teamState = st.teamState;
        vo.teamName = st.teamName;
        vo.energy = st.power;
        vo.isInVHBattle = st.inVHRoom == 0 ? false : true;
        vo.shareCoin = st.shareCoinCount;
        vo.jifen = st.jifen;
        vo.duanwei = st.duanwei;
        vo.tailId = st.tailId;
        vo.isfirstPay = st.fristflag;
        vo.team_gxb = st.teamCoin;
        vo.team_gxz = st.teamExp;
        return vo;
    }

    /// <summary>
    /// Rebuilds headAvatarList with one AvatarVO per key of mStaticBallDic, so unowned balls appear
    /// too. Every id in headIds must be a key of that table, because AvatarVO.Parse indexes it.
    /// </summary>
    public static RoleVO ParseHead(RoleVO vo, List<StItem> headIds)
    {
        // Collects the base ids of owned balls with the highest star owned in each family, so every
        // star variant in a family can be flagged isGetBase and given maxGetStar.
        Dictionary<int, int> maxStarOfBase = new Dictionary<int, int>();
        // Example: owned ids of base 10 with stars 1 and 3 leave the entry for 10 at 3, so every
        // ball of base 10 gets maxGetStar 3.
        for (int i = 0; i < headIds.Count; i++)
        {
            int bId = headIds[i].id;
            AvatarVO pvo = AvatarVO.Parse(bId);
            if (!maxStarOfBase.ContainsKey(pvo.local.baseId) || maxStarOfBase[pvo.local.baseId] < pvo.local.star)
            {
                maxStarOfBase[pvo.local.baseId] = pvo.local.star;
            }
        }
        vo.headAvatarList.Clear();
        foreach (int key in StaticDataModel.mStaticBallDic.Keys)
        {
            AvatarVO pvo = AvatarVO.Parse(key);
            if (maxStarOfBase.ContainsKey(pvo.local.baseId))
            {
                pvo.isGetBase = true;
                pvo.maxGetStar = maxStarOfBase[pvo.local.baseId];
            }

            bool isExist = false;
            int index = -1;
            // This loop rechecks the remaining headIds on each pass.
            for (int i = 0; i < headIds.Count; i++)
            {
                // A match copies the owned entry's day and num into the avatar, and only the first
                // match for each key is used.
                if (headIds[i].id == key)
                {
                    pvo.isGet = true;
                    isExist = true;
                    pvo.lastDay = headIds[i].day;
                    pvo.lastCount = headIds[i].num;
                    index = i;
                    break;
                }
            }
            if (isExist)
            {
                // Removing the match shortens the search for later keys and also shrinks the
                // caller's list.
                headIds.RemoveAt(index);
            }
            vo.headAvatarList.Add(pvo);
        }
        // Sorting runs after every entry exists, which puts owned avatars first.
        vo.headAvatarList.Sort(sortLastDay);
        return vo;
    }

    /// <summary>
    /// Works like the second pass of ParseHead, but over mStaticEquipDic and equipList, and it has
    /// no star grouping. Matched entries are removed from the caller's equipIds.
    /// </summary>
    public static RoleVO EquipParse(RoleVO vo, List<StItem> equipIds)
    {
        vo.equipList.Clear();
        foreach (int key in StaticDataModel.mStaticEquipDic.Keys)
        {
            EquipVO pvo = EquipVO.Parse(key);
            bool isExist = false;
            int index = -1;
            for (int i = 0; i < equipIds.Count; i++)
            {
                if (equipIds[i].id == key)
                {
                    pvo.isGet = true;
                    isExist = true;
                    pvo.lastDay = equipIds[i].day;
                    pvo.lastCount = equipIds[i].num;
                    index = i;
                    break;
                }
            }
            if (isExist)
            {
                equipIds.RemoveAt(index);
            }
            vo.equipList.Add(pvo);
        }
        // Resolves to the EquipVO overload of sortLastDay, which compares lastCount before
        // lastDay.
        vo.equipList.Sort(sortLastDay);
        return vo;
    }
    /// <summary>
    /// Refreshes an existing RoleVO in place and returns it. Unlike Parse(StRole), it also sets
    /// sporeId, flowernum, lbnum and pingbiState, and it does not rebuild headAvatarList or
    /// equipList.
    /// </summary>
    public static RoleVO Parse(RoleVO vo, StRoleInfo st)
    {
        vo.roleId = st.roleid;
        vo.nick = st.nickname;
        vo.sex = st.sex;
        if (st.diyPicId == -1)
        {
            vo.headId =- 1;
        }
        else
        {
            vo.headId = StaticDataModel.mStaticBallDic[st.diyPicId].picId;
        }
        vo.diyHeadId = st.cosDiyPicId;
        vo.picId = st.picId;
        vo.lv = st.lv;
        vo.exp = st.exp;
        vo.groupState = st.groupState;
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv + 1))
        {
            vo.maxExp = StaticDataModel.mStaticRoleExpDic[st.lv + 1];
        }
        else
        {
            vo.maxExp = -1;
        }
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv))
        {
            vo.baseExp = StaticDataModel.mStaticRoleExpDic[st.lv];
        }
        else
        {
            vo.baseExp = -1;
        }
        vo.coin = st.coin;
        vo.rmb = st.rmb;
        vo.winCount = st.winCount;
        vo.maxWeight = st.maxWeight;
        vo.killNum = st.killNum;
        vo.equipId = st.currentEquipId;
        vo.ipState = st.ipState;
        vo.battleNum = st.battleNum;
        vo.killMax = st.killMax;
        vo.topRank = st.topRank;
        vo.teamId = st.teamId;
        vo.isBindAcc = st.state == 0 ? false : true;
        vo.teamState = st.teamState;
        vo.teamName = st.teamName;
        vo.energy = st.power;
        vo.isInVHBattle = st.inVHRoom == 0 ? false : true;
        vo.jifen = st.jifen;
        vo.duanwei = st.duanwei;
        vo.sporeId = st.sporeId;
        vo.tailId = st.tailId;
        vo.isfirstPay = st.fristflag;
        vo.team_gxb = st.teamCoin;
        vo.team_gxz = st.teamExp;
        vo.flowernum = st.Flower;
        vo.lbnum = st.radio;
        vo.pingbiState = st.pingbiState;
        return vo;
    }
    /// <summary>
    /// Comparison for List.Sort that puts a larger sortId first; equal sortIds return 0.
    /// </summary>
    public static int sortIdDesc(AvatarVO a, AvatarVO b)
    {
        if (a.local.sortId > b.local.sortId)
        {
            return -1;
        }
        else if (a.local.sortId < b.local.sortId)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Owned entries come before unowned ones. Among owned entries, a lastDay of -1 goes after all
    /// others and a smaller lastDay comes first. Unowned pairs, and owned pairs that are both at
    /// -1, fall back to sortId descending. Example: an owned a with lastDay 3 and an owned b with
    /// lastDay 7 return -1, so a comes first.
    /// </summary>
    public static int sortLastDay(AvatarVO a, AvatarVO b)
    {
        if (!a.isGet && !b.isGet)
        {
            return sortIdDesc(a, b);
        }
        else if (a.isGet && b.isGet)
        {
            if (a.lastDay == -1 && b.lastDay == -1)
            {
                return sortIdDesc(a, b);
            }
            else if (a.lastDay == -1 && b.lastDay != -1)
            {
                return 1;
            }
            else if (a.lastDay != -1 && b.lastDay == -1)
            {
                return -1;
            }
            else
            {
                // Equal lastDay values fall back to sortId descending.
                if (a.lastDay < b.lastDay)
                {
                    return -1;
                }
                else if (a.lastDay > b.lastDay)
                {
                    return 1;
                }
                else
                {
                    return sortIdDesc(a, b);
                }
            }
        }
        else if (a.isGet && !b.isGet)
        {
            return -1;
        }
        else if (!a.isGet && b.isGet)
        {
            return 1;
        }
        return sortIdDesc(a, b);
    }
    /// <summary>
    /// Higher star comes first, and ties fall back to sortId descending.
    /// </summary>
    public static int sortStarDesc(AvatarVO a, AvatarVO b)
    {
        if (a.local.star > b.local.star)
        {
            return -1;
        }
        else if (a.local.star < b.local.star)
        {
            return 1;
        }
        return sortIdDesc(a, b);
    }
    /// <summary>
    /// Equip version of sortIdDesc, reading localVO.sortId.
    /// </summary>
    public static int sortIdDESC(EquipVO a, EquipVO b)
    {
        if (a.localVO.sortId > b.localVO.sortId)
        {
            return -1;
        }
        else if (a.localVO.sortId < b.localVO.sortId)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// For owned equips, lastCount is compared first with -1 last, and a smaller count goes first.
    /// When the counts are equal, the lastDay rules decide.
    /// </summary>
    public static int sortLastDay(EquipVO a, EquipVO b)
    {
        // Example: owned equips with lastCount 2 and 5 put the 2 first. When the counts are equal,
        // lastDay decides as in the avatar sort.
        if (!a.isGet && !b.isGet)
        {
            return sortIdDESC(a, b);
        }
        else if (a.isGet && b.isGet)
        {
            if (a.lastCount == -1 && b.lastCount == -1)
            {
                return sortIdDESC(a, b);
            }
            else if (a.lastCount == -1 && b.lastCount != -1)
            {
                return 1;
            }
            else if (a.lastCount != -1 && b.lastCount == -1)
            {
                return -1;
            }
            else
            {
                if (a.lastCount < b.lastCount)
                {
                    return -1;
                }
                else if (a.lastCount > b.lastCount)
                {
                    return 1;
                }
                else
                {
                    if (a.lastDay == -1 && b.lastDay == -1)
                    {
                        return sortIdDESC(a, b);
                    }
                    else if (a.lastDay == -1 && b.lastDay != -1)
                    {
                        return 1;
                    }
                    else if (a.lastDay != -1 && b.lastDay == -1)
                    {
                        return -1;
                    }
                    else
                    {
                        if (a.lastDay < b.lastDay)
                        {
                            return -1;
                        }
                        else if (a.lastDay > b.lastDay)
                        {
                            return 1;
                        }
                        else
                        {
                            return sortIdDESC(a, b);
                        }
                    }
                }
            }
        }
        else if (a.isGet && !b.isGet)
        {
            return -1;
        }
        else if (!a.isGet && b.isGet)
        {
            return 1;
        }
        return sortIdDESC(a, b);
    }
    /// <summary>
    /// Returns null for ids that are not in the ball table. Otherwise it returns the headAvatarList
    /// entry with that id, which is the same object the list holds. If the list has no such entry,
    /// it returns a new unowned AvatarVO.
    /// </summary>
    public AvatarVO Parse(int id)
    {
        if (!StaticDataModel.mStaticBallDic.ContainsKey(id))
        {
            return null;
        }
        AvatarVO vo = AvatarVO.Parse(id);
        for (int i = 0; i < headAvatarList.Count; i++)
        {
            if (headAvatarList[i].id == vo.id)
            {
                vo = headAvatarList[i];
                break;
            }
        }
        return vo;
    }
}
