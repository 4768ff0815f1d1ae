// Stands in for the game server's personal info answers: nickname, head, sex and location, achievements, share coins, level.
using System;
using System.Collections.Generic;
using SoyEngine;

public partial class Replies
{
    // The game's own achievement table by id, and the first stage of each chain, read once.
    private Dictionary<int, AchievementStaticVO> mAchievements;
    private List<AchievementStaticVO> mAchievementStarts;

    // Diamonds a new nickname costs (ChangeNickPop asks the player for 80).
    private const int NicknamePrice = 80;
    // Coins the first share of a day pays; later shares that day pay nothing.
    private const int ShareCoin = 100;

    /// <summary>
    /// Takes the nickname's price, keeps the new nickname for the role and pushes the role's
    /// values (29), which is how the client learns it. A name another role holds is refused.
    /// </summary>
    private void ChangeNickname(LobbyConnection conn, C2GSChangeNickNameAsk request)
    {
        if (conn.role == null || NicknameTaken(request.nickname, conn.role))
        {
            conn.Reply(37, conn.role == null ? ErrServer : ErrorCode.HAS_NICKNAME, null);
            return;
        }
        if (!Pay(conn, 37, false, NicknamePrice))
        {
            return;
        }
        conn.role.nickname = request.nickname;
        conn.Reply(37, 0, Back(37, request));
        PushRoleInfo(conn);
    }

    /// <summary>Whether a role other than self holds the nickname.</summary>
    private bool NicknameTaken(string nickname, StandInRole self)
    {
        return KnownRoles().Exists(r => r != self && r.nickname == nickname);
    }

    /// <summary>
    /// Each achievement chain at the first stage whose reward is not yet taken (state 1 when the
    /// last is taken): its progress from what the role did in battles (type 1 battles won, type 2
    /// foods eaten), state 0 once reached, -1 before.
    /// </summary>
    private void GetAchievement(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetAchievementBack back = (GS2CGetAchievementBack)Back(701, request);
        foreach (AchievementStaticVO vo in AchievementStarts())
        {
            AchievementStaticVO stage = vo;
            while (conn.role.achievementsTaken.Contains(stage.id) && stage.nextId != 0)
            {
                stage = mAchievements[stage.nextId];
            }
            int num = stage.type == 1 ? conn.role.winCount : conn.role.eatCount;
            int state = conn.role.achievementsTaken.Contains(stage.id) ? 1 : num >= stage.count ? 0 : -1;
            back.achievementInfo.Add(new StAchievementInfo(stage.id, num, state));
        }
        conn.Reply(701, 0, back);
    }

    private List<AchievementStaticVO> AchievementStarts()
    {
        if (mAchievementStarts == null)
        {
            List<AchievementStaticVO> rows = ReadTable("achievement", AchievementStaticVO.Parse);
            mAchievements = new Dictionary<int, AchievementStaticVO>();
            rows.ForEach(vo => mAchievements[vo.id] = vo);
            mAchievementStarts = rows.FindAll(vo => vo.beign == 1);
        }
        return mAchievementStarts;
    }

    /// <summary>
    /// 702: a reached stage whose earlier stages are taken is taken once; its reward (coins,
    /// diamonds, items) goes to the role.
    /// </summary>
    private void GetAchievementReward(LobbyConnection conn, C2GSGetAchievementRewardAsk request)
    {
        AchievementStarts();
        StandInRole role = conn.role;
        AchievementStaticVO vo;
        int num = 0;
        bool earlierTaken = true;
        if (mAchievements.TryGetValue(request.id, out vo))
        {
            num = vo.type == 1 ? role.winCount : role.eatCount;
            foreach (AchievementStaticVO before in mAchievements.Values)
            {
                earlierTaken &= before.nextId != vo.id || role.achievementsTaken.Contains(before.id);
            }
        }
        if (vo == null || num < vo.count || !earlierTaken || role.achievementsTaken.Contains(vo.id))
        {
            conn.Reply(702, ErrorCode.ACHIEVEMENT_UNFINISHED, null);
            return;
        }
        role.achievementsTaken.Add(vo.id);
        foreach (RewardDropVO reward in vo.rewardList)
        {
            GiveReward(role, reward);
        }
        conn.Reply(702, 0, Back(702, request));
        PushRoleInfo(conn);
    }

    /// <summary>The coins the role's next share pays: ShareCoin once a day.</summary>
    private static int ShareCoinOf(StandInRole role)
    {
        return role.shareCoinDay == DateTime.Now.Date ? 0 : ShareCoin;
    }

    /// <summary>34, after a share the social service reports done: pays the day's share coins once; the answer holds what the next share pays.</summary>
    private void GetShareCoin(LobbyConnection conn, IRemoteSender request)
    {
        StandInRole role = conn.role;
        role.coin += ShareCoinOf(role);
        role.shareCoinDay = DateTime.Now.Date;
        conn.Reply(34, 0, new GS2CGetShareCoinBack(ShareCoinOf(role)));
        PushRoleInfo(conn);
    }

    /// <summary>35: 0 man, 1 woman; the push (29) is how the client's own role learns it.</summary>
    private void ChangeSex(LobbyConnection conn, C2GSChangeSexAsk request)
    {
        conn.role.sex = request.sex;
        conn.Reply(35, 0, Back(35, request));
        PushRoleInfo(conn);
    }

    /// <summary>400: 1 hides the role's city from others (GetOtherRole), 0 shows it.</summary>
    private void ChangeIpState(LobbyConnection conn, C2GSChangeIpStateAsk request)
    {
        conn.role.ipState = request.ipState;
        conn.Reply(400, 0, Back(400, request));
        PushRoleInfo(conn);
    }

    /// <summary>
    /// 36: the head is a ball of a chain the role owns, at or below the star it has reached (what
    /// ChooseHeadPop lists); it replaces a photo head.
    /// </summary>
    private void ChangeDiyPicId(LobbyConnection conn, C2GSChangeDiyPicIdAsk request)
    {
        BallSaticVO head = Ball(request.diyPicId);
        if (head == null || !BallsOf(conn.role).Exists(id => Ball(id).baseId == head.baseId && Ball(id).star >= head.star))
        {
            conn.Reply(36, ErrorCode.PIC_NOT_FIND, null);
            return;
        }
        conn.role.diyPicId = head.id;
        conn.role.cosDiyPicId = string.Empty;
        conn.Reply(36, 0, Back(36, request));
        PushRoleInfo(conn);
    }

    /// <summary>38: a photo of the role's photo wall as its head.</summary>
    private void ChangeCosDiyPicId(LobbyConnection conn, C2GSChangeCosDiyPicIdAsk request)
    {
        if (!conn.role.photos.Contains(request.diyPicId))
        {
            conn.Reply(38, ErrorCode.FILEID_NOT_FIND, null);
            return;
        }
        conn.role.cosDiyPicId = request.diyPicId;
        conn.Reply(38, 0, Back(38, request));
        PushRoleInfo(conn);
    }

    /// <summary>1904: the photos on the role's photo wall, which ChooseHeadPop's photo tab offers as heads.</summary>
    private void GetReplacePhotoWall(LobbyConnection conn, IRemoteSender request)
    {
        conn.Reply(1904, 0, new GS2CGetReplacePhotoWallBack(new List<string>(conn.role.photos)));
    }

    // The game's own level table (lv, the exp it takes), read once.
    private List<KeyValuePair<int, long>> mLevels;

    /// <summary>
    /// At a player's battle end (Replies.Battle, which counts the win when the result shows the
    /// role first): its foods count to the food achievements, and the exp it paid raises the level
    /// by the role table.
    /// </summary>
    private void RoleAtBattleEnd(StandInRole role, int eat)
    {
        role.eatCount += eat;
        if (mLevels == null)
        {
            mLevels = ReadTable("role", (csv, i) => new KeyValuePair<int, long>(int.Parse(csv.GetTableValue(i, "lv")), long.Parse(csv.GetTableValue(i, "exp"))));
        }
        foreach (KeyValuePair<int, long> row in mLevels)
        {
            if (row.Key > role.lv && role.exp >= row.Value)
            {
                role.lv = row.Key;
            }
        }
    }
}
