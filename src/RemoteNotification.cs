/*
 * Holds a flat table of string keys running from PingBack through VersionBack, and each value is
 * the prefix remote_notice_ followed by the constant's own name. The class has no fields, methods
 * or state. Every member is a compile-time constant, so each use is replaced by the literal text
 * when the using code is compiled. C# forbids two members with the same name in one class, and
 * each value repeats its member's name, so no two keys share a value and an exact comparison tells
 * any two of them apart.
 */
using SoyEngine;
/// <summary>
/// Only const members are declared, so they are reached through the type, as in
/// RemoteNotification.PingBack. An instance made with the default constructor carries no data.
/// </summary>
public class RemoteNotification
{
	/// <summary>
	/// To add a key, keep the pattern name = "remote_notice_" + name. Unique values then follow
	/// from unique member names. A hand-typed value that repeats another constant's text would make
	/// the two keys equal under string comparison.
	/// </summary>
	public const string PingBack="remote_notice_PingBack";
	public const string LoginBack="remote_notice_LoginBack";
	/// <summary>
	/// Because these are const, an assembly built against this class keeps the old literal after a
	/// value here is edited, until that assembly is rebuilt. Edit a value only together with a
	/// rebuild of every assembly that uses it.
	/// </summary>
	public const string CreateRoleBack="remote_notice_CreateRoleBack";
	public const string NewUserPush="remote_notice_NewUserPush";
	public const string BindRoleBack="remote_notice_BindRoleBack";
	public const string RoleInfoBack="remote_notice_RoleInfoBack";
	public const string BattleInfoBack="remote_notice_BattleInfoBack";
	public const string BeginPlayBack="remote_notice_BeginPlayBack";
	public const string ChangePicBack="remote_notice_ChangePicBack";
	public const string GetRankBack="remote_notice_GetRankBack";
	public const string GetOtherRoleBack="remote_notice_GetOtherRoleBack";
	public const string GetServerIdBack="remote_notice_GetServerIdBack";
	public const string GetNicknameBack="remote_notice_GetNicknameBack";
	public const string JoinBattleBack="remote_notice_JoinBattleBack";
	public const string CreateTeamBack="remote_notice_CreateTeamBack";
	/// <summary>
	/// ChangePassword has no Back suffix, unlike its neighbours, but its value still repeats the
	/// name exactly, so the name-equals-suffix pattern holds.
	/// </summary>
	public const string ChangePassword="remote_notice_ChangePassword";
	public const string ApplyTeamBack="remote_notice_ApplyTeamBack";
	public const string ExitTeamBack="remote_notice_ExitTeamBack";
	public const string RemoveTeamBack="remote_notice_RemoveTeamBack";
	public const string CancelApplyTeamBack="remote_notice_CancelApplyTeamBack";
	public const string InviteTeamBack="remote_notice_InviteTeamBack";
	public const string InviteResultBack="remote_notice_InviteResultBack";
	public const string SendInviteResult="remote_notice_SendInviteResult";
	public const string GetMessageBack="remote_notice_GetMessageBack";
	public const string QuitGameBack="remote_notice_QuitGameBack";
	public const string SessionExpire="remote_notice_SessionExpire";
	public const string RefreshRoleInfoBack="remote_notice_RefreshRoleInfoBack";
	public const string RefreshEquipsBack="remote_notice_RefreshEquipsBack";
	public const string RefreshCharacterBack="remote_notice_RefreshCharacterBack";
	public const string GetShareBack="remote_notice_GetShareBack";
	public const string PushTeamMessageResult="remote_notice_PushTeamMessageResult";
	public const string GetShareCoinBack="remote_notice_GetShareCoinBack";
	public const string ChangeSexBack="remote_notice_ChangeSexBack";
	public const string ChangeDiyPicIdBack="remote_notice_ChangeDiyPicIdBack";
	public const string ChangeNickNameBack="remote_notice_ChangeNickNameBack";
	public const string ChangeCosDiyPicIdBack="remote_notice_ChangeCosDiyPicIdBack";
	/// <summary>
	/// GetPingbiListBack and GetNewPingbiListBack differ only by New. They are separate keys, and
	/// matching one never matches the other.
	/// </summary>
	public const string GetPingbiListBack="remote_notice_GetPingbiListBack";
	public const string PingbiListOptionBack="remote_notice_PingbiListOptionBack";
	public const string GetNewPingbiListBack="remote_notice_GetNewPingbiListBack";
	public const string SetAddrBack="remote_notice_SetAddrBack";
	public const string FrameInfoPush="remote_notice_FrameInfoPush";
	public const string SplitBack="remote_notice_SplitBack";
	public const string ShotBack="remote_notice_ShotBack";
	public const string CastSkillBack="remote_notice_CastSkillBack";
	/// <summary>
	/// Written as a concatenation of two literals, which the compiler folds into the single
	/// constant remote_notice_GameEnd. The result is still const, so it can appear anywhere the
	/// other keys can, such as a switch case label. It also follows the same name pattern.
	/// </summary>
	public const string GameEnd="remote_notice"+"_GameEnd";
	public const string PlayerDead="remote_notice_PlayerDead";
	public const string TeamInfoList="remote_notice_TeamInfoList";
	public const string RebornBack="remote_notice_RebornBack";
	/// <summary>
	/// GetDoubleFriendABack keeps the letter A before Back in both the name and the value, so the
	/// key text is remote_notice_GetDoubleFriendABack. GetNewDoubleFriendABack below is a different
	/// key.
	/// </summary>
	public const string GetDoubleFriendABack="remote_notice_GetDoubleFriendABack";
	public const string GetFriendBack="remote_notice_GetFriendBack";
	public const string GetFansBack="remote_notice_GetFansBack";
	public const string GetChourenBack="remote_notice_GetChourenBack";
	public const string GuanzhuBack="remote_notice_GuanzhuBack";
	public const string InviteGroupBack="remote_notice_InviteGroupBack";
	public const string BeInvite="remote_notice_BeInvite";
	public const string AcceptGroupBack="remote_notice_AcceptGroupBack";
	public const string SendCaptain="remote_notice_SendCaptain";
	public const string CompleteGroup="remote_notice_CompleteGroup";
	public const string GetAllowGroupBack="remote_notice_GetAllowGroupBack";
	public const string ChangeEquipBack="remote_notice_ChangeEquipBack";
	/// <summary>
	/// RandomTeam and the later RandomTeamBack are two distinct keys. Equality comparison does not
	/// treat the shorter text as a prefix match, so remote_notice_RandomTeam equals only itself.
	/// </summary>
	public const string RandomTeam="remote_notice_RandomTeam";
	public const string GroupTeamDissolution="remote_notice_GroupTeamDissolution";
	public const string ExitGroupBack="remote_notice_ExitGroupBack";
	/// <summary>
	/// The spelling DeletMessageBack is the same in name and value. Renaming the member alone
	/// leaves the key text unchanged. Changing the value changes the key, so any comparison against
	/// remote_notice_DeletMessageBack would stop matching.
	/// </summary>
	public const string DeletMessageBack="remote_notice_DeletMessageBack";
	public const string GetNewDoubleFriendABack="remote_notice_GetNewDoubleFriendABack";
	public const string GetNewFriendBack="remote_notice_GetNewFriendBack";
	public const string GetNewFansBack="remote_notice_GetNewFansBack";
	public const string GetNewChourenBack="remote_notice_GetNewChourenBack";
	public const string DeleteGuanzhuBack="remote_notice_DeleteGuanzhuBack";
	public const string SendGuanzhuInfo="remote_notice_SendGuanzhuInfo";
	public const string BuyEquipBack="remote_notice_BuyEquipBack";
	public const string BuyPicBack="remote_notice_BuyPicBack";
	public const string SellItemBack="remote_notice_SellItemBack";
	public const string ChangeIpStateBack="remote_notice_ChangeIpStateBack";
	public const string SelectRoleBack="remote_notice_SelectRoleBack";
	public const string ChatBack="remote_notice_ChatBack";
	public const string ChatListBack="remote_notice_ChatListBack";
	public const string GetChatCountBack="remote_notice_GetChatCountBack";
	public const string SendPrivateChatBack="remote_notice_SendPrivateChatBack";
	public const string GetAchievementBack="remote_notice_GetAchievementBack";
	public const string GetAchievementRewardBack="remote_notice_GetAchievementRewardBack";
	public const string GetTeamInterfaceBack="remote_notice_GetTeamInterfaceBack";
	public const string GetTeamShopBack="remote_notice_GetTeamShopBack";
	public const string BuyTeamShopBack="remote_notice_BuyTeamShopBack";
	public const string GetTeamBattleGroupBack="remote_notice_GetTeamBattleGroupBack";
	public const string ChangeNoticeBack="remote_notice_ChangeNoticeBack";
	public const string GetTeamCode="remote_notice_GetTeamCode";
	public const string TeamPicUploadSuccess="remote_notice_TeamPicUploadSuccess";
	public const string DeleteTeamPicBack="remote_notice_DeleteTeamPicBack";
	public const string SetViceleaderBack="remote_notice_SetViceleaderBack";
	public const string GetTeamMonthRankBack="remote_notice_GetTeamMonthRankBack";
	public const string GetTeamRoleRankBack="remote_notice_GetTeamRoleRankBack";
	public const string GetTeamTaskBack="remote_notice_GetTeamTaskBack";
	public const string GetTeamSumRankBack="remote_notice_GetTeamSumRankBack";
	public const string RandomTeamBack="remote_notice_RandomTeamBack";
	public const string GetTeamByNameBack="remote_notice_GetTeamByNameBack";
	public const string GetTeamTaskRewardBack="remote_notice_GetTeamTaskRewardBack";
	public const string GetApplyListBack="remote_notice_GetApplyListBack";
	public const string GetTeamDailyRankBack="remote_notice_GetTeamDailyRankBack";
	public const string ChangeTeamNameBack="remote_notice_ChangeTeamNameBack";
	public const string GetTeamByIdBack="remote_notice_GetTeamByIdBack";
	/// <summary>
	/// GetCreatTeamInfoBack spells Creat the same way in name and value, so the key text is
	/// remote_notice_GetCreatTeamInfoBack. A literal spelled with Create would not match it.
	/// </summary>
	public const string GetCreatTeamInfoBack="remote_notice_GetCreatTeamInfoBack";
	public const string GuideDonateBack="remote_notice_GuideDonateBack";
	public const string GetGuideDonateInfoBack="remote_notice_GetGuideDonateInfoBack";
	public const string GetTailBack="remote_notice_GetTailBack";
	public const string BuyTailBack="remote_notice_BuyTailBack";
	public const string ChangeTailAsk="remote_notice_ChangeTailAsk";
	public const string GetOtherRoleTeamInfoBack="remote_notice_GetOtherRoleTeamInfoBack";
	public const string SetGuideApplyStateBack="remote_notice_SetGuideApplyStateBack";
	public const string TransferTeamLeaderBack="remote_notice_TransferTeamLeaderBack";
	/// <summary>
	/// ProdutionListBack, like DeletMessageBack, carries its spelling into the value. Correcting
	/// the spelling changes the string, so name and value must change together to keep the name
	/// pattern.
	/// </summary>
	public const string ProdutionListBack="remote_notice_ProdutionListBack";
	public const string IAPVerifyOrderBack="remote_notice_IAPVerifyOrderBack";
	public const string ThirdOrderBack="remote_notice_ThirdOrderBack";
	/// <summary>
	/// PushRoomInfo, EnterRoomBack and ResendEnterRoom are three separate keys with distinct text
	/// after the shared prefix.
	/// </summary>
	public const string PushRoomInfo="remote_notice_PushRoomInfo";
	public const string EnterRoomBack="remote_notice_EnterRoomBack";
	public const string ResendEnterRoom="remote_notice_ResendEnterRoom";
	public const string KillInfoBroadCast="remote_notice_KillInfoBroadCast";
	public const string KillNumBroadCast="remote_notice_KillNumBroadCast";
	public const string PlayerKillNum="remote_notice_PlayerKillNum";
	public const string WatchGame="remote_notice_WatchGame";
	public const string WatcherNum="remote_notice_WatcherNum";
	public const string ReconectBack="remote_notice_ReconectBack";
	public const string ArrowFlagBack="remote_notice_ArrowFlagBack";
	public const string GetItemPackageBack="remote_notice_GetItemPackageBack";
	/// <summary>
	/// EvoLutionBack has a capital L inside. Under ordinal comparison remote_notice_EvoLutionBack
	/// and remote_notice_EvolutionBack are different strings, so the exact case must be kept
	/// wherever the text is compared.
	/// </summary>
	public const string EvoLutionBack="remote_notice_EvoLutionBack";
	public const string GetHechengItemBack="remote_notice_GetHechengItemBack";
	public const string ComposeSkin="remote_notice_ComposeSkin";
	public const string VHModeReward="remote_notice_VHModeReward";
	public const string VHModeLifeInfo="remote_notice_VHModeLifeInfo";
	public const string BuyPowerBack="remote_notice_BuyPowerBack";
	public const string GetPowerTimeBack="remote_notice_GetPowerTimeBack";
	public const string BuyCoinBack="remote_notice_BuyCoinBack";
	public const string GetMagicBoxBack="remote_notice_GetMagicBoxBack";
	public const string BuyMagicBoxBack="remote_notice_BuyMagicBoxBack";
	public const string GetVipInterfaceBack="remote_notice_GetVipInterfaceBack";
	/// <summary>
	/// As with EvoLutionBack, the value is exactly remote_notice_GetFristRewardBack. A literal
	/// typed elsewhere with another spelling would not be equal to it.
	/// </summary>
	public const string GetFristRewardBack="remote_notice_GetFristRewardBack";
	public const string GetValidationBack="remote_notice_GetValidationBack";
	public const string SubmitValidationBack="remote_notice_SubmitValidationBack";
	public const string SubmitPasswordBack="remote_notice_SubmitPasswordBack";
	public const string BindValidationBack="remote_notice_BindValidationBack";
	public const string RegisterValidationBack="remote_notice_RegisterValidationBack";
	public const string DeleteTeamValidationBack="remote_notice_DeleteTeamValidationBack";
	public const string GetTransferCodeBack="remote_notice_GetTransferCodeBack";
	public const string GetSignBack="remote_notice_GetSignBack";
	public const string GetSignRewardBack="remote_notice_GetSignRewardBack";
	/// <summary>
	/// GetSignBack, GetNewSignBack and their Reward variants are four distinct keys. Each differs
	/// from the others in text, so swapping one for another changes which comparison matches.
	/// </summary>
	public const string GetNewSignBack="remote_notice_GetNewSignBack";
	public const string GetNewSignRewardBack="remote_notice_GetNewSignRewardBack";
	public const string RetroactiveSignBack="remote_notice_RetroactiveSignBack";
	public const string GetSignCountInfoBack="remote_notice_GetSignCountInfoBack";
	public const string GetSignCountRewardBack="remote_notice_GetSignCountRewardBack";
	public const string SendSmallRadioInfo="remote_notice_SendSmallRadioInfo";
	public const string BuyRadioBack="remote_notice_BuyRadioBack";
	public const string SendPicRadioInfo="remote_notice_SendPicRadioInfo";
	public const string SendSystemRadioInfo="remote_notice_SendSystemRadioInfo";
	public const string SendSystemNoticeInfoBack="remote_notice_SendSystemNoticeInfoBack";
	/// <summary>
	/// GetMailListBack through DeleteMailBack are four strings that differ only after the shared
	/// prefix. Matching on the full string, not on the prefix, is what separates them.
	/// </summary>
	public const string GetMailListBack="remote_notice_GetMailListBack";
	public const string GetMailInfoBack="remote_notice_GetMailInfoBack";
	public const string GetAttachmentBack="remote_notice_GetAttachmentBack";
	public const string DeleteMailBack="remote_notice_DeleteMailBack";
	public const string GetGameRecord="remote_notice_GetGameRecord";
	public const string DianzanBack="remote_notice_DianzanBack";
	public const string SendFlowerBack="remote_notice_SendFlowerBack";
	public const string GetFlowerFromBack="remote_notice_GetFlowerFromBack";
	public const string GetSendFlowerRankBack="remote_notice_GetSendFlowerRankBack";
	public const string BuyFlowerBack="remote_notice_BuyFlowerBack";
	public const string FlowerStateBack="remote_notice_FlowerStateBack";
	public const string GetTSTCode="remote_notice_GetTSTCode";
	public const string UploadSuccess="remote_notice_UploadSuccess";
	public const string DeleteDiyPicIdBack="remote_notice_DeleteDiyPicIdBack";
	public const string GetReplacePhotoWallBack="remote_notice_GetReplacePhotoWallBack";
	public const string GetSeasonInfoBack="remote_notice_GetSeasonInfoBack";
	public const string GetSeasonRankBack="remote_notice_GetSeasonRankBack";
	public const string GetDailyRankBack="remote_notice_GetDailyRankBack";
	public const string GetWeekRankBack="remote_notice_GetWeekRankBack";
	public const string GetDianzanRankBack="remote_notice_GetDianzanRankBack";
	public const string SendSeasonOverInfo="remote_notice_SendSeasonOverInfo";
	public const string GetSporePackageBack="remote_notice_GetSporePackageBack";
	public const string ChangeSporeBack="remote_notice_ChangeSporeBack";
	public const string BuySporeBack="remote_notice_BuySporeBack";
	public const string GetDiyBallCosBack="remote_notice_GetDiyBallCosBack";
	public const string UploadDiyBallSuccess="remote_notice_UploadDiyBallSuccess";
	public const string DeleteDiyBallIdBack="remote_notice_DeleteDiyBallIdBack";
	public const string GetReplaceDiyBallBack="remote_notice_GetReplaceDiyBallBack";
	public const string ChangeDiyBallBack="remote_notice_ChangeDiyBallBack";
	public const string GetNewPicListBack="remote_notice_GetNewPicListBack";
	public const string BuyItemShopBack="remote_notice_BuyItemShopBack";
	public const string GetSpeakSignBack="remote_notice_GetSpeakSignBack";
	public const string PlayerSpeakBack="remote_notice_PlayerSpeakBack";
	/// <summary>
	/// DisAbleSpeakBtn keeps the capital A in its value too, so the key is
	/// remote_notice_DisAbleSpeakBtn, not remote_notice_DisableSpeakBtn. EnableSpeakBtn below is
	/// the same prefix followed by its own name.
	/// </summary>
	public const string DisAbleSpeakBtn="remote_notice_DisAbleSpeakBtn";
	public const string EnableSpeakBtn="remote_notice_EnableSpeakBtn";
	public const string PushPlayerSpeak="remote_notice_PushPlayerSpeak";
	public const string PushPlayerSpeakCoin="remote_notice_PushPlayerSpeakCoin";
	public const string SpeakGuanzhuBack="remote_notice_SpeakGuanzhuBack";
	public const string GetVoiceSignBack="remote_notice_GetVoiceSignBack";
	public const string GetVoiceUrlBack="remote_notice_GetVoiceUrlBack";
	/// <summary>
	/// GetVoiceSucessBack uses the spelling Sucess in its value exactly as the name does. It and
	/// the two voice keys just above are three distinct strings.
	/// </summary>
	public const string GetVoiceSucessBack="remote_notice_GetVoiceSucessBack";
	public const string AdvertisementBack="remote_notice_AdvertisementBack";
	public const string AdvertisementWatchedBack="remote_notice_AdvertisementWatchedBack";
	public const string GetAdvertisementSignBack="remote_notice_GetAdvertisementSignBack";
	public const string SetVoiceFlagBack="remote_notice_SetVoiceFlagBack";
	public const string PingbiRole="remote_notice_PingbiRole";
	public const string SendFeedbackBack="remote_notice_SendFeedbackBack";
	public const string GetVoteInterfaceBack="remote_notice_GetVoteInterfaceBack";
	public const string VoteResultBack="remote_notice_VoteResultBack";
	public const string GetVoteInfoBack="remote_notice_GetVoteInfoBack";
	public const string DoubleFriendPingbiBack="remote_notice_DoubleFriendPingbiBack";
	/// <summary>
	/// GameInitBack and VersionBack close the table. A new key may go anywhere in the class, since
	/// declaration order does not affect any const value.
	/// </summary>
	public const string GameInitBack="remote_notice_GameInitBack";
	public const string VersionBack="remote_notice_VersionBack";
}
