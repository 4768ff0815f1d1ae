/*
 * Keeps process-wide integer flags that any code can read or set, all starting at 0. One group is
 * named after features with a pending new or updated state. A second group is named after
 * gm_player update keys. clearState resets only the first group, so the two groups can diverge
 * after a reset.
 */
using UnityEngine;

public class ClientSocketState
{
    public static int equipNewState = 0;
	
	public static int headNewState = 0;
	public static int followNewState = 0;
	public static int fansNewState = 0;
	public static int chourenNewState = 0;
	public static int noticeNewState = 0;
	public static int worldTalkNewState = 0;
	public static int achievementNewState = 0;
	public static int hufenNewState = 0;
	public static int teamNewState = 0;
	public static int msgNewState = 0;
	public static int itemUpdateState = 0;
	public static int gsRewardUpdateState = 0;
	public static int guildTalkNewState = 0;
	public static int mailNewState = 0;
	public static int pmTalkNewState = 0;
	public static int chestNewState = 0;
	
	public static int playerVoteState = 0;
	public static int changeNickNewState = 0;
	public static int sysNoticeNewState = 0;
	public static int teamChangeLeaderState = 0;
	
	
	/// <summary>
	/// These gm_player_* fields are not touched by clearState, so they keep whatever value they
	/// last held across a reset.
	/// </summary>
	public static int gm_player_equip_update = 0;
	public static int gm_player_head_update = 0;
	public static int gm_player_follow_update = 0;
	public static int gm_player_fans_update = 0;
	public static int gm_player_chouren_update = 0;
	public static int gm_player_notice_update = 0;
	public static int gm_player_world_talk_update = 0;
	public static int gm_player_achievement_update = 0;
	public static int gm_player_hufen_update = 0;
	public static int gm_player_team_update = 0;
	public static int gm_player_msg_update = 0;
	public static int gm_player_item_update = 0;
	public static int gm_player_gs_reward_update = 0;
	public static int gm_player_guild_talk_update = 0;
	public static int gm_player_mail_update = 0;
	public static int gm_player_pm_talk_update = 0;
	public static int gm_player_chest_update = 0;
	public static int gm_player_change_nick_update = 0;
	public static int gm_player_season_update = 0;
	public static int gm_player_sys_notice_update = 0;
	public static int gm_player_vote_update = 0;
	public static int gm_player_change_leader_update = 0;
	
	/// <summary>
	/// Sets each of the 21 fields in the first group back to 0, including playerVoteState and
	/// teamChangeLeaderState, which are declared apart from the rest.
	/// </summary>
	public static void clearState(){
		equipNewState = 0;
		headNewState = 0;
		followNewState = 0;
		fansNewState = 0;
		chourenNewState = 0;
		noticeNewState = 0;
		worldTalkNewState = 0;
		achievementNewState = 0;
		hufenNewState = 0;
		teamNewState = 0;
		msgNewState = 0;
		itemUpdateState = 0;
		gsRewardUpdateState = 0;
		guildTalkNewState = 0;
		mailNewState = 0;
		pmTalkNewState = 0;
		chestNewState = 0;
		changeNickNewState = 0;
		sysNoticeNewState = 0;
		
		playerVoteState = 0;
		teamChangeLeaderState = 0;
	}
}
