/*
 * Maps numeric message ids to message structs and notice names: each RD class implements
 * IRemoteMessage, fixes one integer id in its constructor, returns it through msgId, builds a new
 * GS2C struct with the same suffix in CreatMsgStruct, and returns a constant notice string made of
 * remote_notice_ followed by the class name without RD. The classes share no state and need no
 * call order, so any instance can be created and queried at any time. They are listed in name
 * order, not id order. Within this file each id belongs to one class only, so a new id must be
 * checked against every class.
 */
using UnityEngine;

/// <summary>
/// Pairs id 815 with GS2CGetTeamByNameBack; every class below has the same shape and differs only
/// in its id, struct type and notice text.
/// </summary>
class RDGetTeamByNameBack : IRemoteMessage {
    /// <summary>
    /// Set once by the constructor and written nowhere else, so msgId gives the same number for the
    /// instance's whole life.
    /// </summary>
    private int _msgId;
    public RDGetTeamByNameBack() {
        // 815 is one of the GetTeam ids, which use 801 to 818 with gaps between them.
        this._msgId = 815;
    }

    /// <summary>
    /// Read-only, with no setter, so the id can change only by editing the constructor.
    /// </summary>
    public int msgId { get { return this._msgId; }}
    /// <summary>
    /// Builds a new struct on every call, so two decoded messages never share one object; the
    /// caller sees it only as IRemoteStruct.
    /// </summary>
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamByNameBack();
    }

    /// <summary>
    /// A fixed literal, so anything matched against it must use this exact spelling and case.
    /// </summary>
    public string NotificationType { get { return "remote_notice_GetTeamByNameBack";} }
}

/// <summary>
/// Has no Back suffix, unlike its neighbours, but maps the same way: id 806, struct
/// GS2CGetTeamCode.
/// </summary>
class RDGetTeamCode : IRemoteMessage {
    private int _msgId;
    public RDGetTeamCode() {
        this._msgId = 806;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamCode();
    }

    public string NotificationType { get { return "remote_notice_GetTeamCode";} }
}

/// <summary>
/// 818 is the largest GetTeam id, above 816 on RDGetTeamTaskRewardBack.
/// </summary>
class RDGetTeamDailyRankBack : IRemoteMessage {
    private int _msgId;
    public RDGetTeamDailyRankBack() {
        this._msgId = 818;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamDailyRankBack();
    }

    public string NotificationType { get { return "remote_notice_GetTeamDailyRankBack";} }
}

/// <summary>
/// 801 is the smallest 8xx id here, one below RDGetTeamShopBack's 802.
/// </summary>
class RDGetTeamInterfaceBack : IRemoteMessage {
    private int _msgId;
    public RDGetTeamInterfaceBack() {
        this._msgId = 801;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamInterfaceBack();
    }

    public string NotificationType { get { return "remote_notice_GetTeamInterfaceBack";} }
}

/// <summary>
/// The four GetTeam rank classes use 810, 811, 813 and 818, with 812 held by RDGetTeamTaskBack in
/// between.
/// </summary>
class RDGetTeamMonthRankBack : IRemoteMessage {
    private int _msgId;
    public RDGetTeamMonthRankBack() {
        this._msgId = 810;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamMonthRankBack();
    }

    public string NotificationType { get { return "remote_notice_GetTeamMonthRankBack";} }
}

/// <summary>
/// 811 follows the month rank id 810; a new rank message cannot take 812, which RDGetTeamTaskBack
/// already holds.
/// </summary>
class RDGetTeamRoleRankBack : IRemoteMessage {
    private int _msgId;
    public RDGetTeamRoleRankBack() {
        this._msgId = 811;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamRoleRankBack();
    }

    public string NotificationType { get { return "remote_notice_GetTeamRoleRankBack";} }
}

/// <summary>
/// 802 comes right after the interface id 801; the next 8xx id taken here is 806 on RDGetTeamCode.
/// </summary>
class RDGetTeamShopBack : IRemoteMessage {
    private int _msgId;
    public RDGetTeamShopBack() {
        this._msgId = 802;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamShopBack();
    }

    public string NotificationType { get { return "remote_notice_GetTeamShopBack";} }
}

/// <summary>
/// 813 lies between the task id 812 and RDRandomTeamBack's 814, so team ids are interleaved with
/// the random-team reply.
/// </summary>
class RDGetTeamSumRankBack : IRemoteMessage {
    private int _msgId;
    public RDGetTeamSumRankBack() {
        this._msgId = 813;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamSumRankBack();
    }

    public string NotificationType { get { return "remote_notice_GetTeamSumRankBack";} }
}

/// <summary>
/// 812 and RDGetTeamTaskRewardBack's 816 are the two task ids, and they are not adjacent.
/// </summary>
class RDGetTeamTaskBack : IRemoteMessage {
    private int _msgId;
    public RDGetTeamTaskBack() {
        this._msgId = 812;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamTaskBack();
    }

    public string NotificationType { get { return "remote_notice_GetTeamTaskBack";} }
}

/// <summary>
/// 816 sits between RDRandomTeamBack's 814 and RDGetTeamDailyRankBack's 818.
/// </summary>
class RDGetTeamTaskRewardBack : IRemoteMessage {
    private int _msgId;
    public RDGetTeamTaskRewardBack() {
        this._msgId = 816;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTeamTaskRewardBack();
    }

    public string NotificationType { get { return "remote_notice_GetTeamTaskRewardBack";} }
}

/// <summary>
/// 1407 shares the 14xx range with RDGetValidationBack at 1401 and RDRegisterValidationBack at
/// 1405, which name order places much further down.
/// </summary>
class RDGetTransferCodeBack : IRemoteMessage {
    private int _msgId;
    public RDGetTransferCodeBack() {
        this._msgId = 1407;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetTransferCodeBack();
    }

    public string NotificationType { get { return "remote_notice_GetTransferCodeBack";} }
}

/// <summary>
/// 1401 is the smallest 14xx id; RDRegisterValidationBack uses 1405, not the next number.
/// </summary>
class RDGetValidationBack : IRemoteMessage {
    private int _msgId;
    public RDGetValidationBack() {
        this._msgId = 1401;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetValidationBack();
    }

    public string NotificationType { get { return "remote_notice_GetValidationBack";} }
}

/// <summary>
/// 1304 is the only 13xx id in this file.
/// </summary>
class RDGetVipInterfaceBack : IRemoteMessage {
    private int _msgId;
    public RDGetVipInterfaceBack() {
        this._msgId = 1304;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetVipInterfaceBack();
    }

    public string NotificationType { get { return "remote_notice_GetVipInterfaceBack";} }
}

/// <summary>
/// The three GetVoice classes take 2408 to 2410 out of name order: Sign 2408, Sucess 2410, Url
/// 2409.
/// </summary>
class RDGetVoiceSignBack : IRemoteMessage {
    private int _msgId;
    public RDGetVoiceSignBack() {
        this._msgId = 2408;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetVoiceSignBack();
    }

    public string NotificationType { get { return "remote_notice_GetVoiceSignBack";} }
}

/// <summary>
/// Class, struct and notice all keep the spelling Sucess, so a listener on
/// remote_notice_GetVoiceSucessBack must use that exact text.
/// </summary>
class RDGetVoiceSucessBack : IRemoteMessage {
    private int _msgId;
    public RDGetVoiceSucessBack() {
        this._msgId = 2410;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetVoiceSucessBack();
    }

    public string NotificationType { get { return "remote_notice_GetVoiceSucessBack";} }
}

/// <summary>
/// 2409 lies between the sign id 2408 and the Sucess id 2410.
/// </summary>
class RDGetVoiceUrlBack : IRemoteMessage {
    private int _msgId;
    public RDGetVoiceUrlBack() {
        this._msgId = 2409;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetVoiceUrlBack();
    }

    public string NotificationType { get { return "remote_notice_GetVoiceUrlBack";} }
}

/// <summary>
/// 2604 shares the 26xx range with RDSendFeedbackBack at 2601 and RDGetVoteInterfaceBack at 2602.
/// </summary>
class RDGetVoteInfoBack : IRemoteMessage {
    private int _msgId;
    public RDGetVoteInfoBack() {
        this._msgId = 2604;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetVoteInfoBack();
    }

    public string NotificationType { get { return "remote_notice_GetVoteInfoBack";} }
}

/// <summary>
/// 2602 is one above RDSendFeedbackBack's 2601 and two below RDGetVoteInfoBack's 2604.
/// </summary>
class RDGetVoteInterfaceBack : IRemoteMessage {
    private int _msgId;
    public RDGetVoteInterfaceBack() {
        this._msgId = 2602;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetVoteInterfaceBack();
    }

    public string NotificationType { get { return "remote_notice_GetVoteInterfaceBack";} }
}

/// <summary>
/// 2004 shares the 20xx range only with RDSendSeasonOverInfo at 2006.
/// </summary>
class RDGetWeekRankBack : IRemoteMessage {
    private int _msgId;
    public RDGetWeekRankBack() {
        this._msgId = 2004;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGetWeekRankBack();
    }

    public string NotificationType { get { return "remote_notice_GetWeekRankBack";} }
}

/// <summary>
/// 213 is one above RDRandomTeam's 212; the 2xx ids here are 204, 205, 208, 212, 213 and 221.
/// </summary>
class RDGroupTeamDissolution : IRemoteMessage {
    private int _msgId;
    public RDGroupTeamDissolution() {
        this._msgId = 213;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGroupTeamDissolution();
    }

    public string NotificationType { get { return "remote_notice_GroupTeamDissolution";} }
}

/// <summary>
/// 204 stands apart from RDSendGuanzhuInfo at 221 and RDSpeakGuanzhuBack at 2407, so a shared word
/// in the names does not place ids in one range.
/// </summary>
class RDGuanzhuBack : IRemoteMessage {
    private int _msgId;
    public RDGuanzhuBack() {
        this._msgId = 204;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGuanzhuBack();
    }

    public string NotificationType { get { return "remote_notice_GuanzhuBack";} }
}

/// <summary>
/// 822 and RDSetGuideApplyStateBack's 828 carry the 8xx range past the GetTeam ids, which stop at
/// 818.
/// </summary>
class RDGuideDonateBack : IRemoteMessage {
    private int _msgId;
    public RDGuideDonateBack() {
        this._msgId = 822;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CGuideDonateBack();
    }

    public string NotificationType { get { return "remote_notice_GuideDonateBack";} }
}

/// <summary>
/// 998 is next to RDProdutionListBack's 997; these are the only 99x ids here.
/// </summary>
class RDIAPVerifyOrderBack : IRemoteMessage {
    private int _msgId;
    public RDIAPVerifyOrderBack() {
        this._msgId = 998;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CIAPVerifyOrderBack();
    }

    public string NotificationType { get { return "remote_notice_IAPVerifyOrderBack";} }
}

/// <summary>
/// 205 is one above RDGuanzhuBack's 204 and far from the invite ids 23 to 25.
/// </summary>
class RDInviteGroupBack : IRemoteMessage {
    private int _msgId;
    public RDInviteGroupBack() {
        this._msgId = 205;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CInviteGroupBack();
    }

    public string NotificationType { get { return "remote_notice_InviteGroupBack";} }
}

/// <summary>
/// 24 lies between RDInviteTeamBack at 23 and RDSendInviteResult at 25, so the invite ids form the
/// run 23 to 25.
/// </summary>
class RDInviteResultBack : IRemoteMessage {
    private int _msgId;
    public RDInviteResultBack() {
        this._msgId = 24;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CInviteResultBack();
    }

    public string NotificationType { get { return "remote_notice_InviteResultBack";} }
}

/// <summary>
/// 23 opens the invite run, one below RDInviteResultBack's 24.
/// </summary>
class RDInviteTeamBack : IRemoteMessage {
    private int _msgId;
    public RDInviteTeamBack() {
        this._msgId = 23;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CInviteTeamBack();
    }

    public string NotificationType { get { return "remote_notice_InviteTeamBack";} }
}

/// <summary>
/// Ids below 100 here are 0, 1, 3, 5, 13, 20, 23 to 25, 27 to 31, 33 and 40; 13 is the only one in
/// the teens.
/// </summary>
class RDJoinBattleBack : IRemoteMessage {
    private int _msgId;
    public RDJoinBattleBack() {
        this._msgId = 13;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CJoinBattleBack();
    }

    public string NotificationType { get { return "remote_notice_JoinBattleBack";} }
}

/// <summary>
/// 1003 and RDKillNumBroadCast's 1004 are consecutive, with RDPlayerKillNum at 1005 right after
/// them.
/// </summary>
class RDKillInfoBroadCast : IRemoteMessage {
    private int _msgId;
    public RDKillInfoBroadCast() {
        this._msgId = 1003;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CKillInfoBroadCast();
    }

    public string NotificationType { get { return "remote_notice_KillInfoBroadCast";} }
}

/// <summary>
/// 1004 sits between the kill-info id 1003 and RDPlayerKillNum's 1005.
/// </summary>
class RDKillNumBroadCast : IRemoteMessage {
    private int _msgId;
    public RDKillNumBroadCast() {
        this._msgId = 1004;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CKillNumBroadCast();
    }

    public string NotificationType { get { return "remote_notice_KillNumBroadCast";} }
}

/// <summary>
/// 1 is the smallest nonzero id here; only RDPingBack uses 0.
/// </summary>
class RDLoginBack : IRemoteMessage {
    private int _msgId;
    public RDLoginBack() {
        this._msgId = 1;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CLoginBack();
    }

    public string NotificationType { get { return "remote_notice_LoginBack";} }
}

/// <summary>
/// 3 lies between RDLoginBack's 1 and RDRoleInfoBack's 5.
/// </summary>
class RDNewUserPush : IRemoteMessage {
    private int _msgId;
    public RDNewUserPush() {
        this._msgId = 3;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CNewUserPush();
    }

    public string NotificationType { get { return "remote_notice_NewUserPush";} }
}

/// <summary>
/// 0 is also the default value of an int field, so here the constructor's assignment leaves msgId
/// where it would already be.
/// </summary>
class RDPingBack : IRemoteMessage {
    private int _msgId;
    public RDPingBack() {
        this._msgId = 0;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPingBack();
    }

    public string NotificationType { get { return "remote_notice_PingBack";} }
}

/// <summary>
/// 40 is the largest two-digit id, far from RDPingbiRole's 2505 despite the shared Pingbi prefix.
/// </summary>
class RDPingbiListOptionBack : IRemoteMessage {
    private int _msgId;
    public RDPingbiListOptionBack() {
        this._msgId = 40;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPingbiListOptionBack();
    }

    public string NotificationType { get { return "remote_notice_PingbiListOptionBack";} }
}

/// <summary>
/// 2505 is one above RDSetVoiceFlagBack's 2504; these are the only 25xx ids here.
/// </summary>
class RDPingbiRole : IRemoteMessage {
    private int _msgId;
    public RDPingbiRole() {
        this._msgId = 2505;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPingbiRole();
    }

    public string NotificationType { get { return "remote_notice_PingbiRole";} }
}

/// <summary>
/// 108 is in the 1xx group with 100, 103, 104 and 110, held by RDSetAddrBack, RDSplitBack,
/// RDShotBack and RDRebornBack.
/// </summary>
class RDPlayerDead : IRemoteMessage {
    private int _msgId;
    public RDPlayerDead() {
        this._msgId = 108;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPlayerDead();
    }

    public string NotificationType { get { return "remote_notice_PlayerDead";} }
}

/// <summary>
/// 1005 comes right after the two kill broadcast ids 1003 and 1004.
/// </summary>
class RDPlayerKillNum : IRemoteMessage {
    private int _msgId;
    public RDPlayerKillNum() {
        this._msgId = 1005;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPlayerKillNum();
    }

    public string NotificationType { get { return "remote_notice_PlayerKillNum";} }
}

/// <summary>
/// 2402 is the lowest of the 24xx ids; the rest run unbroken from 2405 to 2410.
/// </summary>
class RDPlayerSpeakBack : IRemoteMessage {
    private int _msgId;
    public RDPlayerSpeakBack() {
        this._msgId = 2402;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPlayerSpeakBack();
    }

    public string NotificationType { get { return "remote_notice_PlayerSpeakBack";} }
}

/// <summary>
/// The notice string keeps the Prodution spelling of the class name, so matching text must use it
/// as written.
/// </summary>
class RDProdutionListBack : IRemoteMessage {
    private int _msgId;
    public RDProdutionListBack() {
        this._msgId = 997;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CProdutionListBack();
    }

    public string NotificationType { get { return "remote_notice_ProdutionListBack";} }
}

/// <summary>
/// 2405 is one below RDPushPlayerSpeakCoin's 2406; each of the two builds its own struct type.
/// </summary>
class RDPushPlayerSpeak : IRemoteMessage {
    private int _msgId;
    public RDPushPlayerSpeak() {
        this._msgId = 2405;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPushPlayerSpeak();
    }

    public string NotificationType { get { return "remote_notice_PushPlayerSpeak";} }
}

/// <summary>
/// 2406 is one above RDPushPlayerSpeak, and the names differ only by the Coin suffix.
/// </summary>
class RDPushPlayerSpeakCoin : IRemoteMessage {
    private int _msgId;
    public RDPushPlayerSpeakCoin() {
        this._msgId = 2406;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPushPlayerSpeakCoin();
    }

    public string NotificationType { get { return "remote_notice_PushPlayerSpeakCoin";} }
}

/// <summary>
/// 1000 starts the 10xx ids here: 1000, 1002, 1003, 1004, 1005 and 1008.
/// </summary>
class RDPushRoomInfo : IRemoteMessage {
    private int _msgId;
    public RDPushRoomInfo() {
        this._msgId = 1000;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPushRoomInfo();
    }

    public string NotificationType { get { return "remote_notice_PushRoomInfo";} }
}

/// <summary>
/// 33 is two above RDRefreshCharacterBack's 31 and below RDPingbiListOptionBack's 40.
/// </summary>
class RDPushTeamMessageResult : IRemoteMessage {
    private int _msgId;
    public RDPushTeamMessageResult() {
        this._msgId = 33;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CPushTeamMessageResult();
    }

    public string NotificationType { get { return "remote_notice_PushTeamMessageResult";} }
}

/// <summary>
/// 27 is followed by RDSessionExpire at 28 and the three refresh replies at 29 to 31.
/// </summary>
class RDQuitGameBack : IRemoteMessage {
    private int _msgId;
    public RDQuitGameBack() {
        this._msgId = 27;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CQuitGameBack();
    }

    public string NotificationType { get { return "remote_notice_QuitGameBack";} }
}

/// <summary>
/// Paired by name with RDRandomTeamBack, yet this uses 212 and that uses 814, so the Back suffix
/// means no fixed id offset.
/// </summary>
class RDRandomTeam : IRemoteMessage {
    private int _msgId;
    public RDRandomTeam() {
        this._msgId = 212;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRandomTeam();
    }

    public string NotificationType { get { return "remote_notice_RandomTeam";} }
}

/// <summary>
/// 814 lies among the GetTeam ids, between 813 and 815.
/// </summary>
class RDRandomTeamBack : IRemoteMessage {
    private int _msgId;
    public RDRandomTeamBack() {
        this._msgId = 814;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRandomTeamBack();
    }

    public string NotificationType { get { return "remote_notice_RandomTeamBack";} }
}

/// <summary>
/// 110 is the largest 1xx id here, two above RDPlayerDead's 108.
/// </summary>
class RDRebornBack : IRemoteMessage {
    private int _msgId;
    public RDRebornBack() {
        this._msgId = 110;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRebornBack();
    }

    public string NotificationType { get { return "remote_notice_RebornBack";} }
}

/// <summary>
/// 1008 is the largest 10xx id here, and the notice text keeps the Reconect spelling exactly.
/// </summary>
class RDReconectBack : IRemoteMessage {
    private int _msgId;
    public RDReconectBack() {
        this._msgId = 1008;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CReconectBack();
    }

    public string NotificationType { get { return "remote_notice_ReconectBack";} }
}

/// <summary>
/// The three refresh replies run against name order: Character 31, Equips 30, RoleInfo 29.
/// </summary>
class RDRefreshCharacterBack : IRemoteMessage {
    private int _msgId;
    public RDRefreshCharacterBack() {
        this._msgId = 31;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRefreshCharacterBack();
    }

    public string NotificationType { get { return "remote_notice_RefreshCharacterBack";} }
}

/// <summary>
/// 30 lies between RDRefreshRoleInfoBack's 29 and RDRefreshCharacterBack's 31.
/// </summary>
class RDRefreshEquipsBack : IRemoteMessage {
    private int _msgId;
    public RDRefreshEquipsBack() {
        this._msgId = 30;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRefreshEquipsBack();
    }

    public string NotificationType { get { return "remote_notice_RefreshEquipsBack";} }
}

/// <summary>
/// 29 differs from RDRoleInfoBack's 5, and the two classes build different structs.
/// </summary>
class RDRefreshRoleInfoBack : IRemoteMessage {
    private int _msgId;
    public RDRefreshRoleInfoBack() {
        this._msgId = 29;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRefreshRoleInfoBack();
    }

    public string NotificationType { get { return "remote_notice_RefreshRoleInfoBack";} }
}

/// <summary>
/// 1405 lies between RDGetValidationBack's 1401 and RDGetTransferCodeBack's 1407.
/// </summary>
class RDRegisterValidationBack : IRemoteMessage {
    private int _msgId;
    public RDRegisterValidationBack() {
        this._msgId = 1405;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRegisterValidationBack();
    }

    public string NotificationType { get { return "remote_notice_RegisterValidationBack";} }
}

/// <summary>
/// 20 is three below the invite run that starts at 23.
/// </summary>
class RDRemoveTeamBack : IRemoteMessage {
    private int _msgId;
    public RDRemoveTeamBack() {
        this._msgId = 20;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRemoveTeamBack();
    }

    public string NotificationType { get { return "remote_notice_RemoveTeamBack";} }
}

/// <summary>
/// 1002 is not RDPushRoomInfo's 1000, although both names mention a room.
/// </summary>
class RDResendEnterRoom : IRemoteMessage {
    private int _msgId;
    public RDResendEnterRoom() {
        this._msgId = 1002;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CResendEnterRoom();
    }

    public string NotificationType { get { return "remote_notice_ResendEnterRoom";} }
}

/// <summary>
/// 1505 is the only 15xx id in this file.
/// </summary>
class RDRetroactiveSignBack : IRemoteMessage {
    private int _msgId;
    public RDRetroactiveSignBack() {
        this._msgId = 1505;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRetroactiveSignBack();
    }

    public string NotificationType { get { return "remote_notice_RetroactiveSignBack";} }
}

/// <summary>
/// 5 and RDRefreshRoleInfoBack's 29 lead to separate structs and separate notice strings.
/// </summary>
class RDRoleInfoBack : IRemoteMessage {
    private int _msgId;
    public RDRoleInfoBack() {
        this._msgId = 5;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CRoleInfoBack();
    }

    public string NotificationType { get { return "remote_notice_RoleInfoBack";} }
}

/// <summary>
/// 500 is the only 5xx id in this file.
/// </summary>
class RDSelectRoleBack : IRemoteMessage {
    private int _msgId;
    public RDSelectRoleBack() {
        this._msgId = 500;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSelectRoleBack();
    }

    public string NotificationType { get { return "remote_notice_SelectRoleBack";} }
}

/// <summary>
/// 302 is the only 3xx id in this file.
/// </summary>
class RDSellItemBack : IRemoteMessage {
    private int _msgId;
    public RDSellItemBack() {
        this._msgId = 302;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSellItemBack();
    }

    public string NotificationType { get { return "remote_notice_SellItemBack";} }
}

/// <summary>
/// 208 lies between RDInviteGroupBack's 205 and RDRandomTeam's 212.
/// </summary>
class RDSendCaptain : IRemoteMessage {
    private int _msgId;
    public RDSendCaptain() {
        this._msgId = 208;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendCaptain();
    }

    public string NotificationType { get { return "remote_notice_SendCaptain";} }
}

/// <summary>
/// 2601 is the smallest 26xx id, below the vote ids 2602 and 2604.
/// </summary>
class RDSendFeedbackBack : IRemoteMessage {
    private int _msgId;
    public RDSendFeedbackBack() {
        this._msgId = 2601;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendFeedbackBack();
    }

    public string NotificationType { get { return "remote_notice_SendFeedbackBack";} }
}

/// <summary>
/// 1803 is the only 18xx id in this file.
/// </summary>
class RDSendFlowerBack : IRemoteMessage {
    private int _msgId;
    public RDSendFlowerBack() {
        this._msgId = 1803;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendFlowerBack();
    }

    public string NotificationType { get { return "remote_notice_SendFlowerBack";} }
}

/// <summary>
/// 221 is the largest 2xx id here, well above RDGuanzhuBack's 204.
/// </summary>
class RDSendGuanzhuInfo : IRemoteMessage {
    private int _msgId;
    public RDSendGuanzhuInfo() {
        this._msgId = 221;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendGuanzhuInfo();
    }

    public string NotificationType { get { return "remote_notice_SendGuanzhuInfo";} }
}

/// <summary>
/// Builds a different struct and raises a different notice from RDInviteResultBack at 24, though
/// the names overlap.
/// </summary>
class RDSendInviteResult : IRemoteMessage {
    private int _msgId;
    public RDSendInviteResult() {
        this._msgId = 25;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendInviteResult();
    }

    public string NotificationType { get { return "remote_notice_SendInviteResult";} }
}

/// <summary>
/// The 16xx ids here are 1601 small radio, 1603 picture radio, 1604 system radio and 1605 system
/// notice.
/// </summary>
class RDSendPicRadioInfo : IRemoteMessage {
    private int _msgId;
    public RDSendPicRadioInfo() {
        this._msgId = 1603;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendPicRadioInfo();
    }

    public string NotificationType { get { return "remote_notice_SendPicRadioInfo";} }
}

/// <summary>
/// 603 is the only 6xx id in this file.
/// </summary>
class RDSendPrivateChatBack : IRemoteMessage {
    private int _msgId;
    public RDSendPrivateChatBack() {
        this._msgId = 603;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendPrivateChatBack();
    }

    public string NotificationType { get { return "remote_notice_SendPrivateChatBack";} }
}

/// <summary>
/// 2006 is two above RDGetWeekRankBack's 2004, the only other 20xx id.
/// </summary>
class RDSendSeasonOverInfo : IRemoteMessage {
    private int _msgId;
    public RDSendSeasonOverInfo() {
        this._msgId = 2006;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendSeasonOverInfo();
    }

    public string NotificationType { get { return "remote_notice_SendSeasonOverInfo";} }
}

/// <summary>
/// 1601 is the smallest 16xx id, two below RDSendPicRadioInfo's 1603.
/// </summary>
class RDSendSmallRadioInfo : IRemoteMessage {
    private int _msgId;
    public RDSendSmallRadioInfo() {
        this._msgId = 1601;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendSmallRadioInfo();
    }

    public string NotificationType { get { return "remote_notice_SendSmallRadioInfo";} }
}

/// <summary>
/// 1605 is one above RDSendSystemRadioInfo's 1604, though both names start with SendSystem.
/// </summary>
class RDSendSystemNoticeInfoBack : IRemoteMessage {
    private int _msgId;
    public RDSendSystemNoticeInfoBack() {
        this._msgId = 1605;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendSystemNoticeInfoBack();
    }

    public string NotificationType { get { return "remote_notice_SendSystemNoticeInfoBack";} }
}

/// <summary>
/// 1604 lies between the picture radio id 1603 and the system notice id 1605.
/// </summary>
class RDSendSystemRadioInfo : IRemoteMessage {
    private int _msgId;
    public RDSendSystemRadioInfo() {
        this._msgId = 1604;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSendSystemRadioInfo();
    }

    public string NotificationType { get { return "remote_notice_SendSystemRadioInfo";} }
}

/// <summary>
/// 28 lies between RDQuitGameBack's 27 and RDRefreshRoleInfoBack's 29.
/// </summary>
class RDSessionExpire : IRemoteMessage {
    private int _msgId;
    public RDSessionExpire() {
        this._msgId = 28;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSessionExpire();
    }

    public string NotificationType { get { return "remote_notice_SessionExpire";} }
}

/// <summary>
/// 100 is the smallest 1xx id here.
/// </summary>
class RDSetAddrBack : IRemoteMessage {
    private int _msgId;
    public RDSetAddrBack() {
        this._msgId = 100;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSetAddrBack();
    }

    public string NotificationType { get { return "remote_notice_SetAddrBack";} }
}

/// <summary>
/// 828 is the largest 8xx id in this file.
/// </summary>
class RDSetGuideApplyStateBack : IRemoteMessage {
    private int _msgId;
    public RDSetGuideApplyStateBack() {
        this._msgId = 828;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSetGuideApplyStateBack();
    }

    public string NotificationType { get { return "remote_notice_SetGuideApplyStateBack";} }
}

/// <summary>
/// 809 lies between RDGetTeamCode's 806 and RDGetTeamMonthRankBack's 810.
/// </summary>
class RDSetViceleaderBack : IRemoteMessage {
    private int _msgId;
    public RDSetViceleaderBack() {
        this._msgId = 809;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSetViceleaderBack();
    }

    public string NotificationType { get { return "remote_notice_SetViceleaderBack";} }
}

/// <summary>
/// 2504 is one below RDPingbiRole's 2505.
/// </summary>
class RDSetVoiceFlagBack : IRemoteMessage {
    private int _msgId;
    public RDSetVoiceFlagBack() {
        this._msgId = 2504;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSetVoiceFlagBack();
    }

    public string NotificationType { get { return "remote_notice_SetVoiceFlagBack";} }
}

/// <summary>
/// 104 is one above RDSplitBack's 103.
/// </summary>
class RDShotBack : IRemoteMessage {
    private int _msgId;
    public RDShotBack() {
        this._msgId = 104;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CShotBack();
    }

    public string NotificationType { get { return "remote_notice_ShotBack";} }
}

/// <summary>
/// 2407 lies between RDPushPlayerSpeakCoin's 2406 and the GetVoice ids 2408 to 2410, so 2405 to
/// 2410 form an unbroken run.
/// </summary>
class RDSpeakGuanzhuBack : IRemoteMessage {
    private int _msgId;
    public RDSpeakGuanzhuBack() {
        this._msgId = 2407;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSpeakGuanzhuBack();
    }

    public string NotificationType { get { return "remote_notice_SpeakGuanzhuBack";} }
}

/// <summary>
/// 103 is one below RDShotBack's 104 and three above RDSetAddrBack's 100.
/// </summary>
class RDSplitBack : IRemoteMessage {
    private int _msgId;
    public RDSplitBack() {
        this._msgId = 103;
    }

    public int msgId { get { return this._msgId; }}
    public IRemoteStruct CreatMsgStruct() {
        return new GS2CSplitBack();
    }

    public string NotificationType { get { return "remote_notice_SplitBack";} }
}
