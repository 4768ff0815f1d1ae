/*
 * Drives the battle screen: it takes battle notifications, turns each frame that BattleModel
 * pushes into pooled view objects (spores, food, bullets, thorns, team direction markers and kill
 * messages), and sends the player's moves, shots, splits, skills and quit requests back through
 * BattleModel. NotifyHandler is the entry point for server events. onFrameInfoPushSucc brings the
 * per-id dictionaries in line with the model's add, change and disappear lists, and returns
 * objects to their queues instead of destroying them. Update runs each frame to tick the timers,
 * move and zoom the camera over the player's own spores, read keys and touches, and show a
 * reconnect prompt when a request has gone more than 10 seconds past the last frame push. OnShow
 * and startGame build the stage and reset state, while OnHide and clearBattleWin tear it down, so
 * the pools and dictionaries only hold live objects between those calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class GameViewWinMediator : GWindow, INoticeResponder
{
	public delegate void OnTweenFoodCallBack(GameObject item);

	public delegate void OnTweenSporeCallBack(GameObject item);

	public delegate void OnTweenbulletCallBack(GameObject item);

	public delegate void onHideMsgItemCallBack(GameObject item);

	public GameObject m_easytouch_layer;

	public GameObject m_touch_layer;

	public GameObject m_btn_split;

	public GameObject m_btn_shot;

	public GameObject m_btn_skill;

	public GameObject m_btn_quit;

	public GameObject m_btn_set;

	public GameObject m_btn_speak;

	public GameObject m_team_layer;

	/// <summary>
	/// Stage that holds the food, thorn and spore layers the pools parent their items to;
	/// clearBattleWin destroys it and sets it to null, and initGame creates it again.
	/// </summary>
	public BattleStageController m_battle_controller;

	public GameObject m_touch_point;

	private BattleModel mBattleModel;

	private InfoModel mInfoModel;

	private ChatModel mChatModel;

	public GameObject m_layer_msg;

	public UILabel m_txt_time;

	public UILabel m_txt_weight;

	public UILabel m_txt_skillcd;

	public UILabel m_txt_gs_times;

	public UILabel m_txt_gs_kill;

	public UILabel m_txt_watch_count;

	public GameObject m_go_speaker_head;

	public GameObject m_go_watch_dead;

	public GameObject s_txt_speak_bg;

	public UIGrid m_list_rank;

	public UILabel m_txt_mate_speak;

	public UILabel m_txt_speaker;

	public GameObject m_s_coin;

	public UILabel m_txt_speak_coin;

	public GameObject m_btn_guanzhu;

	public GameObject m_go_isspeaking;

	public UILabel m_lable_speak;

	public GameObject m_s_jin_speak;

	public UISprite m_s_speaking_icon;

	/// <summary>
	/// Voice recording and chat fields: speakBtnLock is true while the player or a teammate holds
	/// the voice channel, and countDown ends early once it turns false.
	/// </summary>
	private int time;

	private bool speakBtnLock;

	public UILabel m_lable_pingbi;

	public GameObject m_btn_pingbi;

	/// <summary>
	/// Time of the last shot request, shared by the click, hold-to-repeat and Q-key paths so each
	/// can enforce its own minimum gap (0.05, 0.15 and 0.2 seconds).
	/// </summary>
	private float lastShotTick;

	private bool isShotPress;

	/// <summary>
	/// c2gstick is stamped with the time of each client request and gs2ctick with the time of each
	/// frame push; Update compares them to detect a lost connection, and 0 in c2gstick means no
	/// request is pending.
	/// </summary>
	private float c2gstick;

	private float gs2ctick;

	private int recordLeftTime;

	private bool isSpeaking;

	/// <summary>
	/// True for the 2 seconds after a game-over pop-up opens; the split, skill, shot and key
	/// handlers skip their requests while it is set.
	/// </summary>
	private bool isStartWaiting;

	/// <summary>
	/// Set while the reconnect confirm is on screen; Update returns early while it is true, so the
	/// 10-second timeout check cannot open a second prompt.
	/// </summary>
	private bool isShowConfirm;

	private SporeItem shadowSpore;

	/// <summary>
	/// Last weight written to m_txt_weight, so the label is only rebuilt when
	/// BattleModel.selfWeight changes.
	/// </summary>
	private float selfweight;

	private float lastStateX;

	private float lastStateY;

	public ScrollTexture m_scrollStar;

	private MoveController item;

	/// <summary>
	/// View objects keyed by server id; an id is present only while its item is active, and the
	/// putBack/TweenBack helpers remove the key when the item goes back to its queue.
	/// </summary>
	private Dictionary<int, SporeItem> mSporeDic = new Dictionary<int, SporeItem>();

	private Dictionary<int, BulletItem> mBulletDic = new Dictionary<int, BulletItem>();

	private Dictionary<int, FoodItem> mFoodDic = new Dictionary<int, FoodItem>();

	private Dictionary<int, ThornItem> mThornDic = new Dictionary<int, ThornItem>();

	/// <summary>
	/// Subset of mSporeDic holding only the spores whose playerId is the local role; the camera and
	/// move-target math read positions from here.
	/// </summary>
	private Dictionary<int, SporeItem> mSporeSelfItemDic = new Dictionary<int, SporeItem>();

	private List<BattleRankItem> rankItemList = new List<BattleRankItem>();

	/// <summary>
	/// Free lists of inactive items; each get method fills its queue in a fixed batch (10 spores,
	/// 10 bullets, 250 food, 20 thorns, 3 messages, 5 direction markers) when it runs empty.
	/// </summary>
	private Queue<SporeItem> sporeItemPool = new Queue<SporeItem>();

	private Queue<BulletItem> sporeShotPool = new Queue<BulletItem>();

	private Queue<FoodItem> foodItemPool = new Queue<FoodItem>();

	private Queue<ThornItem> thornItemPool = new Queue<ThornItem>();

	private Queue<MsgBroadcastItem> msgBroadcastItemPool = new Queue<MsgBroadcastItem>();

	private Queue<TeamDireItem> teamDireItemPool = new Queue<TeamDireItem>();

	private Dictionary<long, TeamDireItem> mTeamDireItemDic = new Dictionary<long, TeamDireItem>();

	/// <summary>
	/// Kill messages on screen, used only for its Count to stack each new message 30 units above
	/// the previous one.
	/// </summary>
	private List<MsgBroadcastItem> msgItemList = new List<MsgBroadcastItem>();

	/// <summary>
	/// Next depth id for new spore items; it starts at 1 and grows by 10 for each one made, so
	/// pooled spores get 1, 11, 21 and so on, which separates the z of spores with equal radius.
	/// </summary>
	private int zdep = 1;

	private const string fun_tween_pos_food = "callTweenPosFood";

	private const string fun_tween_pos_spore = "callTweenPosSpore";

	private const string fun_tween_pos_bullet = "callTweenPosBullet";

	/// <summary>
	/// Notification types this mediator subscribes to through NotificationList; each must have a
	/// case in NotifyHandler to have any effect.
	/// </summary>
	private IList<string> _noticeList = new string[35]
	{
		"mv_frame_info_push_succ",
		"mv_split_succ",
		"mv_player_dead_succ",
		"mv_shot_succ",
		"mv_game_end_succ",
		"mv_cast_skill_succ",
		"mv_quit_game_succ",
		"mv_team_info_succ",
		"mv_update_skill_btn_state",
		"mv_begin_play_succ",
		"game_no_conention",
		"mv_vh_mode_life_info_succ",
		"mv_vh_mode_reward_succ",
		"mv_room_has_end",
		"mv_kill_info_broad_cast",
		"mv_session_expire",
		"mv_player_kill_num",
		"mv_kill_num_broad_cast",
		"vv_share_succ",
		"mv_get_share_coin_succ",
		"mv_watch_num_succ",
		"vv_circle_change_succ",
		"game_conent_succ",
		"vv_tail_change_succ",
		"mv_play_sound",
		"mv_get_speak_sign_succ",
		"mv_disable_speak_btn",
		"mv_enable_speak_btn",
		"mv_speak_coin_price",
		"mv_speak_end",
		"mv_voice_flag_back_succ",
		"mv_guanzhu_speaker_back",
		"mv_voice_pinbi_back_succ",
		"gm_has_permission",
		"gm_has_not_permission"
	};

	/// <summary>
	/// Role id of the teammate currently heard on voice; -1 means none, and onGuanzhuSpeaker does
	/// nothing in that case.
	/// </summary>
	private long speakerId = -1L;

	/// <summary>
	/// Mute state for the current speaker as last reported: 1 means muted, anything else means not
	/// muted; -1 before any speaker is known.
	/// </summary>
	private int pingbiState = -1;

	private bool isFirstSetKill = true;

	/// <summary>
	/// Centre of the bounding box of the player's own spores, rewritten as a side effect of every
	/// getMaxDistance call and read by the camera and move code.
	/// </summary>
	private Vector2 playerCenterVec = Vector2.zero;

	private Vector2 curPosVec = Vector2.zero;

	private Vector3 scaleVec3 = Vector3.zero;

	private Vector3 posVec3 = Vector3.zero;

	/// <summary>
	/// True until the first followPlayer call after a reset, so the camera jumps to its target once
	/// instead of easing in from an old position.
	/// </summary>
	private bool isfristFollow = true;

	/// <summary>
	/// Target height for the speaking icon wobble and the time it was last picked; Update picks a
	/// new target at most every 0.1 seconds.
	/// </summary>
	private Vector2 targettov = Vector2.zero;

	private float lastsettargetto;

	/// <summary>
	/// Direction and target of the last move request; checkNext extends the move along
	/// lastSendDx/lastSendDy and measures from lastTox/lastToy.
	/// </summary>
	private float lastSendDx;

	private float lastSendDy;

	private float lastTox;

	private float lastToy;

	/// <summary>
	/// Set after a stop request goes out so repeated zero-direction calls do not send it again
	/// until movement resumes.
	/// </summary>
	private bool stopFlag;

	/// <summary>
	/// Distance between the touch and the joystick origin on the last move; on release, a value
	/// under 5 counts as a tap that stops the player.
	/// </summary>
	private float lastDistance;

	private Vector2 lastPos = Vector2.zero;

	private float lastSendTime;

	/// <summary>
	/// Current unit direction from the joystick (dx, dy) and the world target derived from it (tox,
	/// toy).
	/// </summary>
	private float dx;

	private float dy;

	private float tox;

	private float toy;

	/// <summary>
	/// True until setInfo has built the ten rank rows; clearBattleInfo sets it back so a new battle
	/// builds them again.
	/// </summary>
	private bool isfisrtTime = true;

	private Vector3 nextToTarget = Vector3.zero;

	/// <summary>
	/// Set once a move request has been sent; from then on Update calls checkNext each frame to
	/// keep extending the target.
	/// </summary>
	private bool isStart;

	/// <summary>
	/// Whole seconds left in the battle and in the skill cooldown; the matching flags keep Update
	/// refreshing each label until it reaches zero.
	/// </summary>
	private int lefttime;

	private bool isUpdateLeftTime;

	private int skillCdtime;

	private bool isSkillCdUpdate;

	/// <summary>
	/// Camera orthographic size last applied by followPlayer, kept static so other code can read
	/// the current zoom; clearBattleInfo sets it back to 1.
	/// </summary>
	public static float stageScale = 1f;

	/// <summary>
	/// Zoom tuning used by checkStateScale: the view side is the spore spread times scaleScreen
	/// plus scaleScreenAdd.
	/// </summary>
	public static int scaleScreenAdd = 500;

	public static float scaleScreen = 1.2f;

	/// <summary>
	/// Frame counters for the test auto-client: currenttick counts frames since the last random
	/// target and automovetick is how many frames that target lasts.
	/// </summary>
	private int currenttick;

	private int automovetick;

	private int splittick;

	/// <summary>
	/// When the queue is empty this creates five markers under m_team_layer in one batch, then
	/// hands out one already active; putBackToTeamDireItemPool reverses this.
	/// </summary>
	private TeamDireItem getTeamDireItemFromPool()
	{
		int count = teamDireItemPool.Count;
		if (count == 0)
		{
			for (int i = 0; i < 5; i++)
			{
				TeamDireItem component = Common.res.AddChildLocal(m_team_layer, "UI/Battle/TeamDireItem").GetComponent<TeamDireItem>();
				component.gameObject.SetActive(false);
				teamDireItemPool.Enqueue(component);
			}
		}
		TeamDireItem teamDireItem = teamDireItemPool.Dequeue();
		teamDireItem.gameObject.SetActive(true);
		return teamDireItem;
	}

	public void putBackToTeamDireItemPool(TeamDireItem item)
	{
		item.gameObject.SetActive(false);
		item.disposeItem();
		teamDireItemPool.Enqueue(item);
	}

	/// <summary>
	/// Same batching scheme as the other pools with a batch of three, parented to m_layer_msg so
	/// new messages appear in the broadcast area.
	/// </summary>
	private MsgBroadcastItem getMsgBroadItemFromPool()
	{
		int count = msgBroadcastItemPool.Count;
		if (count == 0)
		{
			for (int i = 0; i < 3; i++)
			{
				MsgBroadcastItem component = Common.res.AddChildLocal(m_layer_msg, "UI/Battle/MsgBroadcastItem").GetComponent<MsgBroadcastItem>();
				component.gameObject.SetActive(false);
				msgBroadcastItemPool.Enqueue(component);
			}
		}
		MsgBroadcastItem msgBroadcastItem = msgBroadcastItemPool.Dequeue();
		msgBroadcastItem.gameObject.SetActive(true);
		return msgBroadcastItem;
	}

	/// <summary>
	/// Each message returns here from its own hide callback; when the pool size reaches a multiple
	/// of three, msgItemList is cleared so the next message starts again at offset 0.
	/// </summary>
	private void putBackToMsgBroadcastItemPool(MsgBroadcastItem msgItem)
	{
		msgItem.gameObject.SetActive(false);
		msgItem.disposeItem();
		msgBroadcastItemPool.Enqueue(msgItem);
		if (msgBroadcastItemPool.Count % 3 == 0)
		{
			msgItemList.Clear();
		}
	}

	/// <summary>
	/// Thorns live on the stage's thorn layer and are made 20 at a time; the caller sets position
	/// and vo after getting one.
	/// </summary>
	private ThornItem getThornItemFromPool()
	{
		int count = thornItemPool.Count;
		if (count == 0)
		{
			for (int i = 0; i < 20; i++)
			{
				ThornItem component = Common.res.AddChildLocal(m_battle_controller.m_thorn_layer, "UI/Battle/ThornItem").GetComponent<ThornItem>();
				component.gameObject.SetActive(false);
				thornItemPool.Enqueue(component);
			}
		}
		ThornItem thornItem = thornItemPool.Dequeue();
		thornItem.gameObject.SetActive(true);
		return thornItem;
	}

	private void putBackToThornItemPool(ThornItem thornItem)
	{
		thornItem.gameObject.SetActive(false);
		thornItem.disposeItem();
		thornItemPool.Enqueue(thornItem);
	}

	/// <summary>
	/// Bullets are made on the spore layer so they share z-sorting with spores; setShotHead is
	/// called once at creation, not on each reuse.
	/// </summary>
	private BulletItem getShotItemFromPool()
	{
		int count = sporeShotPool.Count;
		if (count == 0)
		{
			for (int i = 0; i < 10; i++)
			{
				BulletItem component = Common.res.AddChildLocal(m_battle_controller.m_spore_layer, "UI/Battle/BulletItem").GetComponent<BulletItem>();
				component.gameObject.SetActive(false);
				component.setShotHead();
				sporeShotPool.Enqueue(component);
			}
		}
		BulletItem bulletItem = sporeShotPool.Dequeue();
		bulletItem.gameObject.SetActive(true);
		return bulletItem;
	}

	private void putBackToShotItemPool(BulletItem bulletitem)
	{
		bulletitem.disposeItem();
		bulletitem.gameObject.SetActive(false);
		sporeShotPool.Enqueue(bulletitem);
	}

	/// <summary>
	/// Each new spore takes the next zdep value before going into the queue; the item comes back
	/// inactive, and updateSporeItem sets its position and scale before turning it on.
	/// </summary>
	private SporeItem getSporeItemFromPool()
	{
		int count = sporeItemPool.Count;
		if (count == 0)
		{
			for (int i = 0; i < 10; i++)
			{
				SporeItem component = Common.res.AddChildLocal(m_battle_controller.m_spore_layer, "UI/Battle/SporeItem").GetComponent<SporeItem>();
				component.gameObject.SetActive(false);
				component.z_deep_Id = zdep;
				zdep += 10;
				sporeItemPool.Enqueue(component);
			}
		}
		SporeItem sporeItem = sporeItemPool.Dequeue();
		sporeItem.gameObject.SetActive(false);
		return sporeItem;
	}

	/// <summary>
	/// Removing a spore also tells BattleModel to drop the ball and clears the id from both spore
	/// dictionaries, so callers need only the item and its id.
	/// </summary>
	private void putBackToSporePool(SporeItem sporeItem, int id)
	{
		mBattleModel.removeBall(id);
		if (mSporeDic.ContainsKey(id))
		{
			mSporeDic.Remove(id);
		}
		if (mSporeSelfItemDic.ContainsKey(id))
		{
			mSporeSelfItemDic.Remove(id);
		}
		sporeItem.disposeItem();
		sporeItem.gameObject.SetActive(false);
		sporeItemPool.Enqueue(sporeItem);
	}

	/// <summary>
	/// Food is made 250 at a time because a frame can add many pellets; setFoodHead runs once per
	/// item at creation.
	/// </summary>
	private FoodItem getFoodItemFromPool()
	{
		int count = foodItemPool.Count;
		if (count == 0)
		{
			for (int i = 0; i < 250; i++)
			{
				FoodItem component = Common.res.AddChildLocal(m_battle_controller.m_food_layer, "UI/Battle/FoodItem").GetComponent<FoodItem>();
				component.gameObject.SetActive(false);
				component.setFoodHead();
				foodItemPool.Enqueue(component);
			}
		}
		FoodItem foodItem = foodItemPool.Dequeue();
		foodItem.gameObject.SetActive(true);
		return foodItem;
	}

	/// <summary>
	/// Food items are only deactivated and queued here; foodTweenBack removes the id from mFoodDic.
	/// </summary>
	public void putBackToFoodPool(FoodItem foodItem)
	{
		foodItem.gameObject.SetActive(false);
		foodItemPool.Enqueue(foodItem);
	}

	/// <summary>
	/// Looks up the three models and wires every button once; the model references are kept for the
	/// life of this window.
	/// </summary>
	private void Awake()
	{
		mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;
		UIEventListener.Get(m_btn_split).onClick = onSplitClick;
		UIEventListener.Get(m_btn_shot).onClick = onShotClick;
		UIEventListener.Get(m_btn_skill).onClick = onSkillClick;
		UIEventListener.Get(m_btn_quit).onClick = onQuitClick;
		UIEventListener.Get(m_btn_set).onClick = onSetClick;
		UIEventListener.Get(m_btn_speak).onClick = onSetSpeak;
		UIEventListener.Get(m_btn_guanzhu).onClick = onGuanzhuSpeaker;
		UIEventListener.Get(m_btn_shot).onPress = onShotPress;
		m_txt_mate_speak.text = Lang.Get("m_speak_tip");
		UIEventListener.Get(m_btn_pingbi).onClick = onPingbiClick;
	}

	/// <summary>
	/// Sends the opposite of the current mute state for the speaker; pingbiState itself only
	/// changes when the reply comes back in onPingbiSpeakBack.
	/// </summary>
	private void onPingbiClick(GameObject go)
	{
		if (pingbiState == 1)
		{
			mBattleModel.doPingbi(speakerId, 0);
		}
		else
		{
			mBattleModel.doPingbi(speakerId, 1);
		}
	}

	private void onGuanzhuSpeaker(GameObject go)
	{
		if (speakerId != -1)
		{
			mBattleModel.doGuanzhuSpeaker(speakerId);
		}
	}

	/// <summary>
	/// The button stays disabled until a reply arrives: onAndroidMicError, onGetSpeakSign(false) or
	/// a later enable turns it back on.
	/// </summary>
	private void onSetSpeak(GameObject go)
	{
		m_btn_speak.GetComponent<UIButton>().isEnabled = false;
		Common.micTool.testMic();
	}

	private void onSetClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Battle/SettingBattleWin", null, true);
	}

	private void onQuitClick(GameObject go)
	{
		Alert.ShowAlert(callQuitBack, Lang.Get("quit_battle_tip"), false, false);
	}

	/// <summary>
	/// isOk 1 means the player confirmed; the quit request is sent and stamped for the timeout
	/// check, tz players leave voice chat, and the UDP client is closed.
	/// </summary>
	private void callQuitBack(int isOk)
	{
		if (isOk == 1)
		{
			mBattleModel.DoQuitGameAsk();
			c2gstick = Time.realtimeSinceStartup;
			if (mBattleModel.lastRoomType == ERoomType.tz && !mBattleModel.isWatchGame)
			{
				Common.micTool.stopRecieve();
				Common.micTool.unregisterMic();
			}
			Common.udpClient.Close();
		}
	}

	private void onSkillClick(GameObject go)
	{
		if (!isStartWaiting)
		{
			mBattleModel.DoCastSkillAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
	}

	/// <summary>
	/// Ignores clicks less than 0.05 seconds after the last shot from any source.
	/// </summary>
	private void onShotClick(GameObject go)
	{
		if (!isStartWaiting && !(Time.realtimeSinceStartup - lastShotTick < 0.05f))
		{
			lastShotTick = Time.realtimeSinceStartup;
			mBattleModel.DoShotAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
	}

	private void onShotPress(GameObject go, bool state)
	{
		isShotPress = state;
	}

	/// <summary>
	/// Called each frame from followPlayer; while the shot button is held and the feature flag is
	/// on, it repeats a shot at most every 0.15 seconds.
	/// </summary>
	private void shotOverTime()
	{
		if (Common.isOpenBattleSplit != 0 && !mBattleModel.isWatchGame && !isStartWaiting && isShotPress && !(Time.realtimeSinceStartup - lastShotTick < 0.15f))
		{
			lastShotTick = Time.realtimeSinceStartup;
			mBattleModel.DoShotAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
	}

	private void onSplitClick(GameObject go)
	{
		if (!isStartWaiting)
		{
			mBattleModel.DoSplitAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	/// <summary>
	/// Routes each subscribed notification to its handler, casting note.Body to the type that
	/// handler expects; a frame push also stamps gs2ctick so Update knows the server is still
	/// sending.
	/// </summary>
	public void NotifyHandler(INotification note)
	{
		string type = note.Type;
		switch (type)
		{
		case "mv_frame_info_push_succ":
			gs2ctick = Time.realtimeSinceStartup;
			onFrameInfoPushSucc();
			break;
		case "mv_split_succ":
			onSplitSucc(note.Body);
			break;
		case "mv_player_dead_succ":
			onPlayerDeadSucc(note.Body);
			break;
		case "mv_shot_succ":
			onShotSucc(note.Body);
			break;
		case "mv_game_end_succ":
			onGameEnd();
			break;
		case "mv_cast_skill_succ":
			onCastSkillSucc();
			break;
		case "mv_quit_game_succ":
			onQuitGameSucc();
			break;
		case "mv_team_info_succ":
			onTeamInfoSucc(note.Body as Dictionary<int, TeamGameRankVO>);
			break;
		case "mv_update_skill_btn_state":
			onUpdateSkillBtnState();
			break;
		case "mv_begin_play_succ":
			onBeginPlaySucc();
			break;
		case "game_no_conention":
			onNoConention();
			break;
		case "mv_vh_mode_life_info_succ":
			onVHModeLifeInfoSucc(note.Body as string);
			break;
		case "mv_vh_mode_reward_succ":
			onVHModeRewardSucc(note.Body);
			break;
		case "mv_room_has_end":
			onRoomHasEnd();
			break;
		case "mv_kill_info_broad_cast":
			onKillInfoBroadCast(note.Body as List<KillInfoMsgVO>);
			break;
		// Only raises the flag that pauses the battle loop in Update; no prompt is opened here.
		case "mv_session_expire":
			isShowConfirm = true;
			break;
		case "mv_player_kill_num":
			onPlayerKillNum(note.Body as string);
			break;
		case "mv_kill_num_broad_cast":
			onKillNumBroadCast(note.Body as Dictionary<long, VHGameRankInfoVO>);
			break;
		case "vv_share_succ":
			onShareSucc();
			break;
		case "mv_get_share_coin_succ":
			onGetShowCoinSucc((int)note.Body);
			break;
		case "mv_watch_num_succ":
			onWatchNumSucc((short)note.Body);
			break;
		case "vv_circle_change_succ":
			onCircleChangeSucc();
			break;
		case "game_conent_succ":
			onGameConentSucc();
			break;
		case "vv_tail_change_succ":
			onTailChangeSucc();
			break;
		case "mv_play_sound":
			onPlayerSound(note.Body as PlayerSpeakVO);
			break;
		case "mv_get_speak_sign_succ":
			onGetSpeakSign((bool)note.Body);
			break;
		case "mv_disable_speak_btn":
			onTeammateSpeak();
			break;
		case "mv_enable_speak_btn":
			onEnableSpeakBtn();
			break;
		case "mv_speak_coin_price":
			onSpeakCoinBack((int)note.Body);
			break;
		case "mv_guanzhu_speaker_back":
			onGuanzhuSpeakBack();
			break;
		case "mv_speak_end":
			speakEnd();
			break;
		case "mv_voice_flag_back_succ":
			onSettingFlagBack();
			break;
		case "mv_voice_pinbi_back_succ":
			onPingbiSpeakBack();
			break;
		case "gm_has_permission":
			startAndroidMic();
			break;
		case "gm_has_not_permission":
			onAndroidMicError();
			break;
		}
	}

	private void onAndroidMicError()
	{
		m_btn_speak.GetComponent<UIButton>().isEnabled = true;
		Common.ui.OpenPopUpWindow("UI/Battle/AudioErrorWin", null, true);
	}

	/// <summary>
	/// Reached when the microphone permission check succeeds; the mic starts and the model is asked
	/// to prepare the speak request.
	/// </summary>
	private void startAndroidMic()
	{
		Common.micTool.startMic();
		mBattleModel.DoPreSpeak();
	}

	/// <summary>
	/// Flips the local mute state after the server confirms and shows the label for the action now
	/// available (unmute when muted, mute otherwise).
	/// </summary>
	private void onPingbiSpeakBack()
	{
		if (pingbiState == 1)
		{
			pingbiState = 0;
			m_s_jin_speak.SetActive(false);
			m_lable_pingbi.text = Lang.Get("m_lb_speaker_pingbi");
		}
		else
		{
			pingbiState = 1;
			m_s_jin_speak.SetActive(true);
			m_lable_pingbi.text = Lang.Get("m_lb_speaker_not_pingbi");
		}
	}

	private void onGuanzhuSpeakBack()
	{
		m_btn_guanzhu.SetActive(false);
	}

	/// <summary>
	/// A price of 0 hides the coin icon and shows the free label; the price label itself is only
	/// shown when no one holds the voice channel and voice is turned on.
	/// </summary>
	private void onSpeakCoinBack(int coin)
	{
		if (coin == 0)
		{
			m_s_coin.SetActive(false);
			m_txt_speak_coin.text = Lang.Get("m_speak_free");
		}
		else
		{
			m_s_coin.SetActive(true);
			m_txt_speak_coin.text = coin + string.Empty;
		}
		if (!speakBtnLock && Common.voiceFlag == 1)
		{
			m_txt_speak_coin.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Releases the voice channel: the speak button and price come back, the countdown and teammate
	/// text are hidden, and clearing speakBtnLock also ends countDown.
	/// </summary>
	private void onEnableSpeakBtn()
	{
		m_btn_speak.GetComponent<UIButton>().isEnabled = true;
		m_lable_speak.text = string.Empty;
		m_go_isspeaking.SetActive(false);
		isSpeaking = false;
		m_txt_mate_speak.gameObject.SetActive(false);
		if (Common.voiceFlag == 1)
		{
			m_txt_speak_coin.gameObject.SetActive(true);
		}
		speakBtnLock = false;
	}

	private void onDisableSpeak()
	{
		m_btn_speak.GetComponent<UIButton>().isEnabled = false;
		m_txt_speak_coin.gameObject.SetActive(false);
		if (Common.voiceFlag == 1)
		{
			m_txt_mate_speak.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Locks the speak button while a teammate talks and shows the mute control in line with
	/// pingbiState (1 shows the muted mark and the unmute label).
	/// </summary>
	private void onTeammateSpeak()
	{
		m_btn_speak.GetComponent<UIButton>().isEnabled = false;
		m_txt_speak_coin.gameObject.SetActive(false);
		if (Common.voiceFlag == 1)
		{
			m_txt_mate_speak.gameObject.SetActive(true);
		}
		if (pingbiState == 1)
		{
			m_s_jin_speak.SetActive(true);
			m_lable_pingbi.text = Lang.Get("m_lb_speaker_not_pingbi");
		}
		else
		{
			m_s_jin_speak.SetActive(false);
			m_lable_pingbi.text = Lang.Get("m_lb_speaker_pingbi");
		}
		speakBtnLock = true;
	}

	/// <summary>
	/// true grants a 5-second recording: the button is locked, the mic records for 5 seconds and
	/// countDown shows the seconds left; false just re-enables the button.
	/// </summary>
	private void onGetSpeakSign(bool flag)
	{
		if (flag)
		{
			speakBtnLock = true;
			Common.micTool.StartRecordMic(5u);
			m_btn_speak.GetComponent<UIButton>().isEnabled = false;
			recordLeftTime = 5;
			StartCoroutine(countDown());
		}
		else
		{
			m_btn_speak.GetComponent<UIButton>().isEnabled = true;
		}
	}

	/// <summary>
	/// Shows (5), (4) ... (1) one second apart; the loop stops when recordLeftTime reaches 0 or
	/// speakBtnLock is cleared, then hides the speaking indicator. It also resets the icon wobble
	/// timer that Update uses.
	/// </summary>
	public IEnumerator countDown()
	{
		lastsettargetto = 0f;
		targettov = Vector2.zero;
		m_s_speaking_icon.height = UnityEngine.Random.Range(0, 45);
		while (recordLeftTime > 0 && speakBtnLock)
		{
			m_go_isspeaking.SetActive(true);
			isSpeaking = true;
			m_lable_speak.text = "(" + recordLeftTime + ")";
			recordLeftTime--;
			yield return new WaitForSeconds(1f);
		}
		m_go_isspeaking.SetActive(false);
		isSpeaking = false;
	}

	/// <summary>
	/// vo.roleId is looked up with the indexer, so the speaker must already be in playerDic; the
	/// speaker becomes the target of the follow and mute buttons.
	/// </summary>
	private void onPlayerSound(PlayerSpeakVO vo)
	{
		PlayerVO playerVO = mBattleModel.playerDic[vo.roleId];
		speakerId = vo.roleId;
		pingbiState = vo.state;
		m_txt_speaker.text = playerVO.nick;
		m_btn_guanzhu.SetActive(true);
		m_go_speaker_head.gameObject.SetActive(true);
		Common.micTool.StartReciveNetSpeak();
		onTeammateSpeak();
	}

	/// <summary>
	/// Ends a voice turn: the button's state follows the voice setting, the teammate's name and
	/// head are hidden, and background music is unmuted.
	/// </summary>
	private void speakEnd()
	{
		if (Common.voiceFlag == 1)
		{
			m_btn_speak.GetComponent<UIButton>().isEnabled = true;
			s_txt_speak_bg.SetActive(true);
		}
		else
		{
			m_btn_speak.GetComponent<UIButton>().isEnabled = false;
			s_txt_speak_bg.SetActive(false);
		}
		m_txt_mate_speak.gameObject.SetActive(false);
		m_go_speaker_head.gameObject.SetActive(false);
		speakBtnLock = false;
		Common.audio.muteBGM(false);
	}

	/// <summary>
	/// Called when the connection is back; closes the reconnect confirm and lets the battle loop in
	/// Update run again.
	/// </summary>
	private void onGameConentSucc()
	{
		Common.ui.CloseSysPopupWin("UI/Common/Confirm");
		isShowConfirm = false;
	}

	/// <summary>
	/// Applies the global circle setting to every visible spore; spores made later are not touched
	/// here.
	/// </summary>
	private void onCircleChangeSucc()
	{
		bool isOn = Common.isShowBattleCircle == 1;
		foreach (SporeItem value in mSporeDic.Values)
		{
			value.setCircle(isOn);
		}
	}

	private void onTailChangeSucc()
	{
		bool isOn = Common.isShowBattleTail == 1;
		foreach (SporeItem value in mSporeDic.Values)
		{
			value.setTail(isOn);
		}
	}

	/// <summary>
	/// Negative or zero counts show as 0.
	/// </summary>
	private void onWatchNumSucc(short num)
	{
		if (num <= 0)
		{
			m_txt_watch_count.text = Lang.Get("m_watch_num_tip", 0);
		}
		else
		{
			m_txt_watch_count.text = Lang.Get("m_watch_num_tip", num);
		}
	}

	private void onShareSucc()
	{
		mInfoModel.DoGetShareCoinAsk();
	}

	/// <summary>
	/// -1 selects the message without a coin amount; other values are put into the message.
	/// </summary>
	private void onGetShowCoinSucc(int count)
	{
		if (count == -1)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ_1"));
		}
		else
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ", count));
		}
	}

	/// <summary>
	/// For each broadcast player id, finds the rank row with that id and sets its kill count; ids
	/// with no row are ignored.
	/// </summary>
	private void onKillNumBroadCast(Dictionary<long, VHGameRankInfoVO> vhDic)
	{
		foreach (long key in vhDic.Keys)
		{
			for (int i = 0; i < rankItemList.Count; i++)
			{
				BattleRankItem battleRankItem = rankItemList[i];
				if (battleRankItem.id == key)
				{
					battleRankItem.num = vhDic[key].killNum;
					break;
				}
			}
		}
	}

	/// <summary>
	/// The first value of a battle is written in white with no effect; later values are written in
	/// green and scaled to 1.5, and the tween chain in finishTw and finishTwBack shrinks the label
	/// and turns it white again.
	/// </summary>
	private void onPlayerKillNum(string kill)
	{
		if (isFirstSetKill)
		{
			isFirstSetKill = false;
			m_txt_gs_kill.text = "[ffffff]" + Lang.Get("m_gs_kill_tip", kill) + "[-]";
		}
		else
		{
			m_txt_gs_kill.text = "[00ff00]" + Lang.Get("m_gs_kill_tip", kill) + "[-]";
			TweenScale tweenScale = TweenScale.Begin(m_txt_gs_kill.gameObject, 0.5f, new Vector3(1.5f, 1.5f, 1.5f));
			tweenScale.eventReceiver = base.gameObject;
			tweenScale.callWhenFinished = "finishTw";
		}
	}

	private void finishTw()
	{
		TweenScale tweenScale = TweenScale.Begin(m_txt_gs_kill.gameObject, 0.5f, Vector3.one);
		tweenScale.eventReceiver = base.gameObject;
		tweenScale.callWhenFinished = "finishTwBack";
	}

	private void finishTwBack()
	{
		m_txt_gs_kill.text = m_txt_gs_kill.text.Replace("[00ff00]", "[ffffff]");
	}

	/// <summary>
	/// Entries whose hunter or victim is not in playerDic are skipped; each shown message returns
	/// itself to the pool from its own hide callback. With two messages already listed, the next
	/// sits at y = 2 * 30 = 60.
	/// </summary>
	private void onKillInfoBroadCast(List<KillInfoMsgVO> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
			KillInfoMsgVO killInfoMsgVO = list[i];
			if (mBattleModel.playerDic.ContainsKey(killInfoMsgVO.huntId) && mBattleModel.playerDic.ContainsKey(killInfoMsgVO.deadId))
			{
				string huntNick = mBattleModel.playerDic[killInfoMsgVO.huntId].nick;
				string deadNick = mBattleModel.playerDic[killInfoMsgVO.deadId].nick;
				string content = killInfoMsgVO.content;
				MsgBroadcastItem item = getMsgBroadItemFromPool();
				int offsetY = msgItemList.Count * 30;
				item.transform.localPosition = new Vector3(0f, offsetY, 0f);
				item.setItem(huntNick, deadNick, content, delegate(GameObject callbackhide)
				{
					putBackToMsgBroadcastItemPool(item);
				});
				msgItemList.Add(item);
			}
		}
	}

	private void killCallBack()
	{
	}

	private void onRoomHasEnd()
	{
		onQuitGameSucc();
	}

	/// <summary>
	/// killtype "0" opens the ordinary game-over pop-up and any other value the special one;
	/// waitQuitVH then closes it after 2 seconds and opens the reward pop-up with the same data.
	/// </summary>
	private void onVHModeRewardSucc(object data)
	{
		StartCoroutine(waitQuitVH(data));
		Hashtable hashtable = data as Hashtable;
		bool isSpecail = ((!(hashtable["killtype"].ToString() == "0")) ? true : false);
		Common.ui.OpenPopUpWindow("UI/Battle/VHGameOverPop", isSpecail, true);
	}

	/// <summary>
	/// Blocks player actions for 2 seconds, then tears down the battle, reconnects to the login
	/// server and shows the rewards.
	/// </summary>
	private IEnumerator waitQuitVH(object data)
	{
		isStartWaiting = true;
		yield return new WaitForSeconds(2f);
		Common.ui.ClosePopUpWinByName("UI/Battle/VHGameOverPop");
		clearBattleWin();
		isStartWaiting = false;
		mInfoModel.DoLinkLoginServer();
		Common.ui.OpenPopUpWindow("UI/Battle/VHModeRewardPop", data, true);
	}

	private void onVHModeLifeInfoSucc(string life)
	{
		m_txt_gs_times.text = Lang.Get("m_gs_lift_tip", life);
	}

	private void onNoConention()
	{
		onReLogin();
	}

	private void onBeginPlaySucc()
	{
		clearBattleWin();
		startGame();
	}

	/// <summary>
	/// Sets each team row's number to the team size and hides a row whose size drops to 0.
	/// </summary>
	private void onTeamInfoSucc(Dictionary<int, TeamGameRankVO> teamChange)
	{
		foreach (int key in teamChange.Keys)
		{
			for (int i = 0; i < rankItemList.Count; i++)
			{
				BattleRankItem battleRankItem = rankItemList[i];
				if (battleRankItem.id == key)
				{
					battleRankItem.num = teamChange[key].size;
					if (battleRankItem.num == 0)
					{
						battleRankItem.gameObject.SetActive(false);
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Clears pending battle messages and pauses the battle loop until the player confirms;
	/// onReConnect then restarts UDP and logs back into the battle.
	/// </summary>
	private void onReLogin()
	{
		isShowConfirm = true;
		Common.gServer.clearMsgInBattle();
		Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
	}

	private void onReConnect()
	{
		Common.udpClient.Init();
		mBattleModel.DoBattleReLogin();
	}

	private void onQuitGameSucc()
	{
		mInfoModel.DoLinkLoginServer();
		string entryName = "UI/Main/MainUIWin";
		Common.ui.SwitchWin(entryName, null, true, false);
	}

	private void onCastSkillSucc()
	{
		setSkillCd();
	}

	/// <summary>
	/// Players go to the results window; spectators get a tip and go back to the main window.
	/// </summary>
	private void onGameEnd()
	{
		mInfoModel.DoLinkLoginServer();
		if (!mBattleModel.isWatchGame)
		{
			Common.ui.SwitchWin("UI/Battle/BattleOverWin", null, true, false);
		}
		else
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_show_game_end"));
			Common.ui.SwitchWin("UI/Main/MainUIWin", null, true, false);
		}
	}

	private void onShotSucc(object data)
	{
		List<SporeMoveVO> list = data as List<SporeMoveVO>;
		for (int i = 0; i < list.Count; i++)
		{
			SporeMoveVO vo = list[i];
			shotItem(vo);
		}
	}

	/// <summary>
	/// Spectators only get the dead overlay. In gs rooms the player re-enters after a 2-second
	/// pop-up if lives remain; other rooms open the game-over pop-up with the death data. c2gstick
	/// is cleared so the timeout check cannot fire during the pop-up.
	/// </summary>
	private void onPlayerDeadSucc(object data)
	{
		if (mBattleModel.isWatchGame)
		{
			m_go_watch_dead.SetActive(true);
			return;
		}
		c2gstick = 0f;
		if (mBattleModel.lastRoomType == ERoomType.gs)
		{
			StartCoroutine("waitQuitEnter");
			Common.ui.OpenPopUpWindow("UI/Battle/VHGameOverPop", true, true);
		}
		else
		{
			Common.ui.OpenPopUpWindow("UI/Battle/GameOverPop", data, true);
		}
	}

	/// <summary>
	/// Started by name so clearBattleInfo can stop it by name; re-entry only happens while gsLife
	/// is above 0.
	/// </summary>
	private IEnumerator waitQuitEnter()
	{
		isStartWaiting = true;
		yield return new WaitForSeconds(2f);
		Common.ui.ClosePopUpWinByName("UI/Battle/VHGameOverPop");
		isStartWaiting = false;
		if (mBattleModel.gsLife > 0)
		{
			mBattleModel.DoEnterRoomAsk();
		}
	}

	private void onSplitSucc(object data)
	{
		Hashtable hashtable = data as Hashtable;
		List<SporeMoveVO> list = hashtable["changeSporeList"] as List<SporeMoveVO>;
		for (int i = 0; i < list.Count; i++)
		{
			SporeMoveVO vo = list[i];
			splitItem(vo);
		}
	}

	private void shotItem(SporeMoveVO vo)
	{
	}

	private void splitItem(SporeMoveVO vo)
	{
	}

	/// <summary>
	/// Applies one server frame in a fixed order: weight, ranks, new spores, food and bullets, eat
	/// animations, thorns, changed spores, skills, removals, then team markers. Additions run
	/// before the eat tweens so a pellet or spore added and eaten in the same frame can still be
	/// found in its dictionary.
	/// </summary>
	private void onFrameInfoPushSucc()
	{
		if (selfweight != mBattleModel.selfWeight)
		{
			selfweight = mBattleModel.selfWeight;
			m_txt_weight.text = MyTools.WeightFormat((int)selfweight);
		}
		setInfo(mBattleModel.rankList);
		for (int i = 0; i < mBattleModel.addInSightSporeList.Count; i++)
		{
			SporeMoveVO sporeVO = mBattleModel.addInSightSporeList[i];
			updateSporeItem(sporeVO, true);
		}
		for (int i = 0; i < mBattleModel.addFoodList.Count; i++)
		{
			FoodVO foodVO = mBattleModel.addFoodList[i];
			addFoodItem(foodVO);
		}
		for (int i = 0; i < mBattleModel.viewBullet.Count; i++)
		{
			BulletVO bulletVO = mBattleModel.viewBullet[i];
			updateBulletItem(bulletVO);
		}
		// For each hunter, its prey spores fly to the hunter when the hunter is visible and are
		// returned to the pool as they land; when the hunter is not visible, the prey are removed
		// at once.
		foreach (int hunterId in mBattleModel.hunterPlayers.Keys)
		{
			if (mSporeDic.ContainsKey(hunterId))
			{
				Vector2 toPos = mSporeDic[hunterId].transform.localPosition;
				for (int i = 0; i < mBattleModel.hunterPlayers[hunterId].Count; i++)
				{
					int preyId = mBattleModel.hunterPlayers[hunterId][i];
					if (mSporeDic.ContainsKey(preyId))
					{
						SporeItem sporeItem = mSporeDic[preyId];
						targetTweenTo(sporeItem.gameObject, toPos, "callTweenPosSpore");
					}
				}
				continue;
			}
			for (int i = 0; i < mBattleModel.hunterPlayers[hunterId].Count; i++)
			{
				int preyId = mBattleModel.hunterPlayers[hunterId][i];
				if (mSporeDic.ContainsKey(preyId))
				{
					SporeItem sporeItem = mSporeDic[preyId];
					SporeTweenBack(sporeItem);
				}
			}
		}
		// Bullets fed to a ball fly into it when the ball is visible, else vanish at once.
		foreach (int ballId in mBattleModel.feedBallsBullets.Keys)
		{
			if (mSporeDic.ContainsKey(ballId))
			{
				Vector2 toPos = mSporeDic[ballId].transform.localPosition;
				for (int i = 0; i < mBattleModel.feedBallsBullets[ballId].Count; i++)
				{
					int bulletId = mBattleModel.feedBallsBullets[ballId][i];
					if (mBulletDic.ContainsKey(bulletId))
					{
						BulletItem bulletItem = mBulletDic[bulletId];
						targetTweenTo(bulletItem.gameObject, toPos, "callTweenPosBullet");
					}
				}
				continue;
			}
			for (int i = 0; i < mBattleModel.feedBallsBullets[ballId].Count; i++)
			{
				int bulletId = mBattleModel.feedBallsBullets[ballId][i];
				if (mBulletDic.ContainsKey(bulletId))
				{
					BulletItem bulletItem = mBulletDic[bulletId];
					BulletTweenBack(bulletItem);
				}
			}
		}
		// Same as above for bullets absorbed by a thorn.
		foreach (int trapId in mBattleModel.feedTrapsBullets.Keys)
		{
			if (mThornDic.ContainsKey(trapId))
			{
				Vector2 toPos = mThornDic[trapId].transform.localPosition;
				List<int> bulletIds = mBattleModel.feedTrapsBullets[trapId];
				for (int i = 0; i < bulletIds.Count; i++)
				{
					int bulletId = bulletIds[i];
					if (mBulletDic.ContainsKey(bulletId))
					{
						BulletItem bulletItem = mBulletDic[bulletId];
						targetTweenTo(bulletItem.gameObject, toPos, "callTweenPosBullet");
					}
				}
				continue;
			}
			List<int> lostBulletIds = mBattleModel.feedTrapsBullets[trapId];
			for (int i = 0; i < lostBulletIds.Count; i++)
			{
				int bulletId = lostBulletIds[i];
				if (mBulletDic.ContainsKey(bulletId))
				{
					BulletItem bulletItem = mBulletDic[bulletId];
					BulletTweenBack(bulletItem);
				}
			}
		}
		// Eaten food flies into a visible hunter and is recycled on arrival; without a visible
		// hunter it is recycled at once.
		foreach (int hunterId in mBattleModel.hunterFoods.Keys)
		{
			List<int> foodIds = mBattleModel.hunterFoods[hunterId];
			if (mSporeDic.ContainsKey(hunterId))
			{
				SporeItem hunterItem = mSporeDic[hunterId];
				Vector2 hunterPos = hunterItem.transform.localPosition;
				for (int i = 0; i < foodIds.Count; i++)
				{
					int foodId = foodIds[i];
					FoodItem foodItem = null;
					if (mFoodDic.ContainsKey(foodId))
					{
						foodItem = mFoodDic[foodId];
						targetTweenTo(foodItem.gameObject, hunterPos, "callTweenPosFood");
					}
				}
				continue;
			}
			for (int i = 0; i < foodIds.Count; i++)
			{
				int foodId = foodIds[i];
				FoodItem foodItem = null;
				if (mFoodDic.ContainsKey(foodId))
				{
					foodItem = mFoodDic[foodId];
					foodTweenBack(foodItem);
				}
			}
		}
		for (int i = 0; i < mBattleModel.updateThornList.Count; i++)
		{
			ThornVO thornVO = mBattleModel.updateThornList[i];
			updateThornItem(thornVO);
		}
		// Removal is looked up in mThornDic, so ids that were never shown are ignored.
		for (int i = 0; i < mBattleModel.thornRemoveList.Count; i++)
		{
			int thornId = mBattleModel.thornRemoveList[i];
			if (mThornDic.ContainsKey(thornId))
			{
				ThornItem thornItem = mThornDic[thornId];
				putBackToThornItemPool(thornItem);
				mThornDic.Remove(thornId);
			}
		}
		for (int i = 0; i < mBattleModel.changeSporeList.Count; i++)
		{
			SporeMoveVO changedVO = mBattleModel.changeSporeList[i];
			updateSporeItem(changedVO, false);
		}
		for (int i = 0; i < mBattleModel.skillList.Count; i++)
		{
			updateSkill(mBattleModel.skillList[i]);
		}
		for (int i = 0; i < mBattleModel.disappearBalls.Count; i++)
		{
			int ballId = mBattleModel.disappearBalls[i];
			if (mSporeDic.ContainsKey(ballId))
			{
				putBackToSporePool(mSporeDic[ballId], ballId);
			}
		}
		for (int i = 0; i < mBattleModel.disappearBulltes.Count; i++)
		{
			int bulletId = mBattleModel.disappearBulltes[i];
			if (mBulletDic.ContainsKey(bulletId))
			{
				putBackToShotItemPool(mBulletDic[bulletId]);
				mBulletDic.Remove(bulletId);
			}
		}
		// When a screen area leaves view, its food is recycled and the model's id list for that
		// area is emptied so it cannot be recycled twice.
		for (int i = 0; i < mBattleModel.removedScreen.Count; i++)
		{
			int screenId = mBattleModel.removedScreen[i];
			if (!mBattleModel.screenMap.ContainsKey(screenId))
			{
				continue;
			}
			List<int> screenFoodIds = mBattleModel.screenMap[screenId];
			for (int j = 0; j < screenFoodIds.Count; j++)
			{
				FoodItem foodItem = null;
				if (mFoodDic.ContainsKey(screenFoodIds[j]))
				{
					foodItem = mFoodDic[screenFoodIds[j]];
					foodTweenBack(foodItem);
				}
			}
			screenFoodIds.Clear();
		}
		// Keys are gathered first and removed afterwards because a Dictionary cannot be changed
		// while its keys are enumerated; markers whose role is gone from teamDireList go back to
		// the pool.
		List<long> removeRoleIds = new List<long>();
		foreach (long roleId in mTeamDireItemDic.Keys)
		{
			bool found = false;
			for (int i = 0; i < mBattleModel.teamDireList.Count; i++)
			{
				if (mBattleModel.teamDireList[i].roleId == roleId)
				{
					found = true;
					break;
				}
			}
			if (!found)
			{
				removeRoleIds.Add(roleId);
			}
		}
		for (int i = 0; i < removeRoleIds.Count; i++)
		{
			long roleId = removeRoleIds[i];
			if (mTeamDireItemDic.ContainsKey(roleId))
			{
				putBackToTeamDireItemPool(mTeamDireItemDic[roleId]);
				mTeamDireItemDic.Remove(roleId);
			}
		}
		for (int i = 0; i < mBattleModel.teamDireList.Count; i++)
		{
			updateTeamDirItem(mBattleModel.teamDireList[i]);
		}
	}

	/// <summary>
	/// A new marker is placed at once at the position for its angle; an existing one is only given
	/// the next angle to move toward.
	/// </summary>
	private void updateTeamDirItem(TeamDireVO tvo)
	{
		TeamDireItem teamDireItem = null;
		if (mTeamDireItemDic.ContainsKey(tvo.roleId))
		{
			teamDireItem = mTeamDireItemDic[tvo.roleId];
		}
		else
		{
			teamDireItem = getTeamDireItemFromPool();
			teamDireItem.transform.localPosition = teamDireItem.getXY(tvo.angle);
		}
		teamDireItem.vo = tvo;
		teamDireItem.setNext(tvo.angle);
		mTeamDireItemDic[tvo.roleId] = teamDireItem;
		teamDireItem.gameObject.SetActive(true);
	}

	private void updateSkill(SkillInfoVO svo)
	{
		if (mSporeDic.ContainsKey(svo.ballId))
		{
			SporeItem sporeItem = mSporeDic[svo.ballId];
			sporeItem.setSkill(svo);
		}
	}

	/// <summary>
	/// z depth puts bigger spores nearer the camera and uses the pooled item's depth id to split
	/// ties: r = 20 with z_deep_Id = 31 gives -200 - 0.0031 = -200.0031. New spores start at the
	/// server position with scale 0, and only new spores have their player info set.
	/// </summary>
	private void updateSporeItem(SporeMoveVO vo, bool isAdd)
	{
		SporeItem sporeItem = null;
		PlayerVO playerVO = null;
		float depth = (float)(-vo.r) * 10f;
		bool hasPlayer = false;
		if (mSporeDic.ContainsKey(vo.id))
		{
			sporeItem = mSporeDic[vo.id];
			depth -= (float)sporeItem.z_deep_Id * 0.0001f;
		}
		else
		{
			sporeItem = getSporeItemFromPool();
			depth -= (float)sporeItem.z_deep_Id * 0.0001f;
			if (!mBattleModel.playerDic.ContainsKey(vo.playerId))
			{
				sporeItem.setInfoErr();
			}
			else
			{
				playerVO = mBattleModel.playerDic[vo.playerId];
				hasPlayer = true;
			}
			sporeItem.transform.localPosition = new Vector3(vo.x, vo.y, depth);
			sporeItem.m_scale_layer.transform.localScale = Vector3.zero;
		}
		sporeItem.gameObject.SetActive(true);
		if (hasPlayer)
		{
			sporeItem.setInfo(playerVO);
		}
		sporeItem.vo = vo;
		sporeItem.setNextVector(new Vector3(vo.x, vo.y, depth));
		mSporeDic[vo.id] = sporeItem;
		if (vo.playerId == mBattleModel.selfRoleId)
		{
			mSporeSelfItemDic[vo.id] = sporeItem;
		}
		sporeItem.gameObject.SetActive(true);
	}

	/// <summary>
	/// All bullets share a fixed z of -280; new bullets appear at the server position and existing
	/// ones are given it as their next target.
	/// </summary>
	private void updateBulletItem(BulletVO vo)
	{
		BulletItem bulletItem = null;
		if (mBulletDic.ContainsKey(vo.id))
		{
			bulletItem = mBulletDic[vo.id];
		}
		else
		{
			bulletItem = getShotItemFromPool();
			bulletItem.transform.localPosition = new Vector3(vo.x, vo.y, -280f);
		}
		bulletItem.vo = vo;
		bulletItem.setNextVector(new Vector3(vo.x, vo.y, -280f));
		mBulletDic[vo.id] = bulletItem;
		bulletItem.gameObject.SetActive(true);
	}

	/// <summary>
	/// Food has no position set here; the item takes what it needs from vo.
	/// </summary>
	private void addFoodItem(FoodVO vo)
	{
		FoodItem foodItem = null;
		if (mFoodDic.ContainsKey(vo.id))
		{
			foodItem = mFoodDic[vo.id];
		}
		else
		{
			foodItem = getFoodItemFromPool();
		}
		foodItem.vo = vo;
		mFoodDic[vo.id] = foodItem;
		foodItem.gameObject.SetActive(true);
	}

	/// <summary>
	/// Thorns use the same depth rule as spores but without a tie-breaker: r = 30 gives z = -300.
	/// </summary>
	private void updateThornItem(ThornVO vo)
	{
		ThornItem thornItem = null;
		if (mThornDic.ContainsKey(vo.id))
		{
			thornItem = mThornDic[vo.id];
		}
		else
		{
			thornItem = getThornItemFromPool();
			thornItem.transform.localPosition = new Vector3(vo.x, vo.y, -vo.r * 10f);
		}
		thornItem.vo = vo;
		thornItem.setNextVector(new Vector3(vo.x, vo.y, -vo.r * 10f));
		mThornDic[vo.id] = thornItem;
		thornItem.gameObject.SetActive(true);
	}

	/// <summary>
	/// Only tz rooms for non-spectators set up UDP voice and the speak controls; every mode then
	/// runs startGame.
	/// </summary>
	public override void OnShow(object data = null)
	{
		Common.isInBattleWin = true;
		if (mBattleModel.lastRoomType == ERoomType.tz && !mBattleModel.isWatchGame)
		{
			Common.udpClient.Init();
			Common.micTool.init();
			Common.audio.muteBGM(false);
			m_go_speaker_head.gameObject.SetActive(false);
			m_txt_speak_coin.gameObject.SetActive(false);
			m_txt_mate_speak.gameObject.SetActive(false);
			if (Common.voiceFlag == 1)
			{
				m_btn_speak.GetComponent<UIButton>().isEnabled = true;
				s_txt_speak_bg.SetActive(true);
			}
			else
			{
				m_btn_speak.GetComponent<UIButton>().isEnabled = false;
				s_txt_speak_bg.SetActive(false);
			}
		}
		startGame();
	}

	/// <summary>
	/// Resets the labels, rank rows and timers, builds the stage through initGame, then sets up
	/// voice for tz players or hides all voice controls otherwise. In battle test mode the stage
	/// object is hidden.
	/// </summary>
	private void startGame()
	{
		zdep = 1;
		m_txt_weight.text = string.Empty;
		m_txt_gs_times.text = string.Empty;
		m_txt_gs_kill.text = string.Empty;
		m_txt_watch_count.text = string.Empty;
		m_go_watch_dead.SetActive(false);
		lastShotTick = 0f;
		MyTools.DestroyChildren(m_list_rank.gameObject);
		c2gstick = 0f;
		gs2ctick = 0f;
		m_easytouch_layer.SetActive(false);
		initGame();
		setTime();
		setSkillCd();
		if (Common.res.isBattleTest)
		{
			m_battle_controller.gameObject.SetActive(false);
		}
		else
		{
			m_battle_controller.gameObject.SetActive(true);
		}
		m_go_isspeaking.SetActive(false);
		isSpeaking = false;
		if (mBattleModel.lastRoomType == ERoomType.tz && !mBattleModel.isWatchGame)
		{
			Common.micTool.roleId = mBattleModel.selfRoleId;
			Common.micTool.roomId = mBattleModel.sendToGS.roomId;
			Common.micTool.teamId = mBattleModel.teamId;
			if (Common.voiceFlag == 1)
			{
				Common.micTool.registerMic();
			}
			else
			{
				m_btn_speak.GetComponent<UIButton>().isEnabled = false;
				s_txt_speak_bg.SetActive(false);
			}
			m_btn_speak.gameObject.SetActive(true);
		}
		else
		{
			m_go_speaker_head.gameObject.SetActive(false);
			m_txt_speak_coin.gameObject.SetActive(false);
			m_txt_mate_speak.gameObject.SetActive(false);
			m_btn_speak.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Ignored outside tz rooms and for spectators; when voice is on, the price or the teammate
	/// text is shown depending on whether the channel is held.
	/// </summary>
	private void onSettingFlagBack()
	{
		if (mBattleModel.lastRoomType != ERoomType.tz || mBattleModel.isWatchGame)
		{
			return;
		}
		if (Common.voiceFlag == 1)
		{
			Common.micTool.registerMic();
			m_btn_speak.GetComponent<UIButton>().isEnabled = true;
			s_txt_speak_bg.SetActive(true);
			if (speakBtnLock)
			{
				m_txt_mate_speak.gameObject.SetActive(true);
				m_txt_speak_coin.gameObject.SetActive(false);
			}
			else
			{
				m_txt_mate_speak.gameObject.SetActive(false);
				m_txt_speak_coin.gameObject.SetActive(true);
			}
		}
		else
		{
			m_btn_speak.GetComponent<UIButton>().isEnabled = false;
			s_txt_speak_bg.SetActive(false);
			m_txt_mate_speak.gameObject.SetActive(false);
			m_txt_speak_coin.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Restores the global UI scale and camera zoom changed by followPlayer and closes every pop-up
	/// the battle may have opened.
	/// </summary>
	public override void OnHide()
	{
		Common.isInBattleWin = false;
		lastStateX = 0f;
		lastStateY = 0f;
		clearBattleWin();
		Common.ui.root_layer.transform.localScale = Vector3.one;
		Common.ui.mCamera.orthographicSize = Common.mCameraScale;
		Common.ui.ClosePopUpWinByName("UI/Battle/GameOverPop");
		Common.ui.ClosePopUpWinByName("UI/Battle/VHModeRewardPop");
		Common.ui.ClosePopUpWinByName("UI/Battle/VHGameOverPop");
		Common.ui.CloseSysPopupWin("UI/Common/Confirm");
		Common.ui.ClosePopUpWinByName("UI/Common/Alert");
		Common.ui.ClosePopUpWinByName("UI/Battle/SettingBattleWin");
		Common.ui.ClosePopUpWinByName("UI/Common/FollowPop");
	}

	/// <summary>
	/// Clears state and then destroys the stage; the next initGame builds a new one.
	/// </summary>
	private void clearBattleWin()
	{
		clearBattleInfo();
		if (m_battle_controller != null)
		{
			MyTools.Destroy(m_battle_controller.gameObject);
			m_battle_controller = null;
		}
	}

	/// <summary>
	/// Returns this window to its pre-battle state: flags, timers, dictionaries, pools and
	/// on-screen children are all cleared. Layer children are only destroyed while the stage still
	/// exists, which is why clearBattleWin calls this before destroying it.
	/// </summary>
	private void clearBattleInfo()
	{
		isShotPress = false;
		lastsettargetto = 0f;
		targettov = Vector2.zero;
		isSpeaking = false;
		m_go_isspeaking.SetActive(false);
		StopCoroutine("waitQuitEnter");
		StopCoroutine("waitQuitVH");
		StopCoroutine("countDown");
		isfristFollow = true;
		isFirstSetKill = true;
		m_txt_weight.text = string.Empty;
		m_txt_gs_times.text = string.Empty;
		m_txt_gs_kill.text = string.Empty;
		m_txt_watch_count.text = string.Empty;
		m_go_watch_dead.SetActive(false);
		isfisrtTime = true;
		stageScale = 1f;
		isShowConfirm = false;
		lastShotTick = 0f;
		disposePool();
		mSporeDic.Clear();
		mSporeSelfItemDic.Clear();
		mFoodDic.Clear();
		mThornDic.Clear();
		mBulletDic.Clear();
		msgItemList.Clear();
		mTeamDireItemDic.Clear();
		MyTools.DestroyChildren(m_team_layer);
		MyTools.DestroyChildren(m_touch_layer);
		item = null;
		clearPos();
		lastSendTime = 0f;
		c2gstick = 0f;
		gs2ctick = 0f;
		skillCdtime = 0;
		isSkillCdUpdate = false;
		lefttime = 0;
		selfweight = 0f;
		isUpdateLeftTime = false;
		rankItemList.Clear();
		curPosVec = Vector2.zero;
		playerCenterVec = Vector2.zero;
		scaleVec3 = Vector3.zero;
		posVec3 = Vector3.zero;
		MyTools.DestroyChildren(m_layer_msg);
		MyTools.DestroyChildren(m_list_rank.gameObject);
		if (m_battle_controller != null)
		{
			MyTools.DestroyChildren(m_battle_controller.m_food_layer);
			MyTools.DestroyChildren(m_battle_controller.m_thorn_layer);
			MyTools.DestroyChildren(m_battle_controller.m_spore_layer);
		}
	}

	/// <summary>
	/// Empties the shared sprite caches of the item classes as well as every pool; dequeued items
	/// are disposed but not destroyed here, and zdep starts over at 1.
	/// </summary>
	private void disposePool()
	{
		SporeItem.roleSpriteTempDic.Clear();
		SporeItem.skeTempDic.Clear();
		FoodItem.picFood1 = null;
		FoodItem.picFood2 = null;
		FoodItem.picFood3 = null;
		BulletItem.sporeSpriteTempDic.Clear();
		while (sporeShotPool.Count > 0)
		{
			sporeShotPool.Dequeue().disposeItem();
		}
		sporeShotPool.Clear();
		while (sporeItemPool.Count > 0)
		{
			sporeItemPool.Dequeue().disposeItem();
		}
		sporeItemPool.Clear();
		while (foodItemPool.Count > 0)
		{
			foodItemPool.Dequeue().disposeItem();
		}
		foodItemPool.Clear();
		while (thornItemPool.Count > 0)
		{
			thornItemPool.Dequeue().disposeItem();
		}
		thornItemPool.Clear();
		while (msgBroadcastItemPool.Count > 0)
		{
			msgBroadcastItemPool.Dequeue().disposeItem();
		}
		msgBroadcastItemPool.Clear();
		while (teamDireItemPool.Count > 0)
		{
			teamDireItemPool.Dequeue().disposeItem();
		}
		teamDireItemPool.Clear();
		zdep = 1;
	}

	private void clearPos()
	{
		dx = 0f;
		dy = 0f;
		tox = 0f;
		toy = 0f;
		lastSendDx = 0f;
		lastSendDy = 0f;
		lastTox = 0f;
		lastToy = 0f;
		lastPos = Vector3.zero;
		isStart = false;
	}

	/// <summary>
	/// The stage is built only when it does not exist. Walls are placed at plus or minus half the
	/// room size and the floor texture repeats once per 60 units: a 6000 by 4000 room gives 100 by
	/// 66 tiles.
	/// </summary>
	private void initGame()
	{
		clearPos();
		MyTools.DestroyChildren(m_touch_layer);
		item = null;
		if (m_battle_controller == null)
		{
			m_battle_controller = Common.res.AddChildLocal(Common.ui.mBattleRoot, "UI/Battle/BattleStageController").GetComponent<BattleStageController>();
			m_battle_controller.m_bottom_go.transform.localPosition = new Vector3(0f, -mBattleModel.roomY / 2);
			m_battle_controller.m_top_go.transform.localPosition = new Vector3(0f, mBattleModel.roomY / 2);
			m_battle_controller.m_left_go.transform.localPosition = new Vector3(-mBattleModel.roomX / 2, 0f);
			m_battle_controller.m_right_go.transform.localPosition = new Vector3(mBattleModel.roomX / 2, 0f);
			m_battle_controller.m_bottom_go.transform.localScale = new Vector3(mBattleModel.roomX, 5f, 0f);
			m_battle_controller.m_top_go.transform.localScale = new Vector3(mBattleModel.roomX, 5f, 0f);
			m_battle_controller.m_left_go.transform.localScale = new Vector3(5f, mBattleModel.roomY, 0f);
			m_battle_controller.m_right_go.transform.localScale = new Vector3(5f, mBattleModel.roomY, 0f);
			m_battle_controller.m_quad_go.transform.localScale = new Vector2(mBattleModel.roomX, mBattleModel.roomY);
			int tileX = (int)((float)mBattleModel.roomX * 1f / 60f);
			int tileY = (int)((float)mBattleModel.roomY * 1f / 60f);
			m_battle_controller.m_quad_go.GetComponent<MeshRenderer>().material.SetTextureScale("_MainTex", new Vector2(tileX, tileY));
			m_battle_controller.m_quad_go.GetComponent<MeshRenderer>().material.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
		}
		m_easytouch_layer.SetActive(true);
	}

	/// <summary>
	/// Spectators never get the skill button; players see it only when their equipped item is type
	/// 1, and -1 means nothing is equipped.
	/// </summary>
	private void onUpdateSkillBtnState()
	{
		if (mBattleModel.isWatchGame)
		{
			m_btn_skill.SetActive(false);
		}
		else if (mBattleModel.playerDic.ContainsKey(mBattleModel.selfRoleId))
		{
			int equipId = mBattleModel.playerDic[mBattleModel.selfRoleId].equipId;
			if (equipId == -1)
			{
				m_btn_skill.SetActive(false);
			}
			else if (StaticDataModel.mStaticEquipDic[equipId].type == 1)
			{
				m_btn_skill.SetActive(true);
			}
			else
			{
				m_btn_skill.SetActive(false);
			}
		}
		setBtn();
	}

	/// <summary>
	/// The string picks which component to animate, and each completed tween recycles its item
	/// through the matching TweenBack helper.
	/// </summary>
	private void targetTweenTo(GameObject targetgo, Vector2 toPos, string callWhenFinished = "", float duration = 0.1f)
	{
		switch (callWhenFinished)
		{
		case "callTweenPosFood":
		{
			FoodItem fooditem = targetgo.GetComponent<FoodItem>();
			fooditem.tweenToTarget(toPos, delegate(GameObject callbackfood)
			{
				foodTweenBack(fooditem);
			});
			break;
		}
		case "callTweenPosSpore":
		{
			SporeItem item = targetgo.GetComponent<SporeItem>();
			item.tweenToTarget(toPos, delegate(GameObject callbackspore)
			{
				SporeTweenBack(item);
			});
			break;
		}
		case "callTweenPosBullet":
		{
			BulletItem bulletitem = targetgo.GetComponent<BulletItem>();
			bulletitem.tweenToTarget(toPos, delegate(GameObject callbackbullet)
			{
				BulletTweenBack(bulletitem);
			});
			break;
		}
		}
	}

	/// <summary>
	/// The id is read before the item goes back to the pool so the right dictionary key is removed.
	/// </summary>
	private void foodTweenBack(FoodItem fooditem)
	{
		int id = fooditem.vo.id;
		putBackToFoodPool(fooditem);
		mFoodDic.Remove(id);
	}

	private void SporeTweenBack(SporeItem item)
	{
		int id = item.vo.id;
		putBackToSporePool(item, id);
	}

	private void BulletTweenBack(BulletItem item)
	{
		int id = item.vo.id;
		putBackToShotItemPool(item);
		mBulletDic.Remove(id);
	}

	/// <summary>
	/// Distance from the target to the nearest own spore that has a view item; returns 9999999 when
	/// none do.
	/// </summary>
	public float getCurrentNearest(Vector2 targetpos)
	{
		float nearest = 9999999f;
		for (int i = 0; i < mBattleModel.selfSporeList.Count; i++)
		{
			SporeMoveVO sporeMoveVO = mBattleModel.selfSporeList[i];
			if (mSporeSelfItemDic.ContainsKey(sporeMoveVO.id))
			{
				SporeItem sporeItem = mSporeSelfItemDic[sporeMoveVO.id];
				Vector3 localPosition = sporeItem.transform.localPosition;
				curPosVec.x = localPosition.x;
				curPosVec.y = localPosition.y;
				float distance = Vector2.Distance(curPosVec, targetpos);
				if (distance < nearest)
				{
					nearest = distance;
				}
			}
		}
		return nearest;
	}

	/// <summary>
	/// Width and height of the box around own spores, each widened by 1.5 times its radius, and
	/// sets playerCenterVec to the box centre. One spore at (100, 50) with r = 20 gives x 70 to 130
	/// and y 20 to 80, so (60, 60) with centre (100, 50). An empty list returns zero and leaves the
	/// centre unchanged.
	/// </summary>
	public Vector2 getMaxDistance()
	{
		Vector2 result = Vector2.zero;
		float maxX = -2.1474836E+09f;
		float maxY = -2.1474836E+09f;
		float minX = 2.1474836E+09f;
		float minY = 2.1474836E+09f;
		if (mBattleModel.selfSporeList.Count <= 0)
		{
			return result;
		}
		for (int i = 0; i < mBattleModel.selfSporeList.Count; i++)
		{
			SporeMoveVO sporeMoveVO = mBattleModel.selfSporeList[i];
			if (mSporeSelfItemDic.ContainsKey(sporeMoveVO.id))
			{
				SporeItem sporeItem = mSporeSelfItemDic[sporeMoveVO.id];
				Vector3 localPosition = sporeItem.transform.localPosition;
				float right = localPosition.x + (float)sporeMoveVO.r * 1.5f;
				float top = localPosition.y + (float)sporeMoveVO.r * 1.5f;
				float left = localPosition.x - (float)sporeMoveVO.r * 1.5f;
				float bottom = localPosition.y - (float)sporeMoveVO.r * 1.5f;
				if (right > maxX)
				{
					maxX = right;
				}
				if (top > maxY)
				{
					maxY = top;
				}
				if (left < minX)
				{
					minX = left;
				}
				if (bottom < minY)
				{
					minY = bottom;
				}
			}
		}
		float width = maxX - minX;
		float height = maxY - minY;
		playerCenterVec = new Vector2((maxX + minX) * 0.5f, (maxY + minY) * 0.5f);
		result.x = width;
		result.y = height;
		return result;
	}

	/// <summary>
	/// Zoom that fits the spread of own spores: screenBase scales the shorter screen side to a
	/// 640-unit height. On 1920 by 1080, screenBase = 640; a spread of 60 gives ceil(72) + 500 =
	/// 572, so the scale is 572 / 640 = 0.89375.
	/// </summary>
	private float checkStateScale()
	{
		float result = 1f;
		int screenBase = (int)((float)Math.Min(Screen.width, Screen.height) * (640f / (float)Screen.height));
		Vector2 maxDistance = getMaxDistance();
		float maxSide = ((!(maxDistance.x > maxDistance.y)) ? maxDistance.y : maxDistance.x);
		int viewSize = Mathf.CeilToInt(maxSide * scaleScreen) + scaleScreenAdd;
		result = (float)viewSize * 1f / (float)screenBase;
		m_battle_controller.m_test.GetComponent<UISprite>().width = viewSize;
		m_battle_controller.m_test.GetComponent<UISprite>().height = viewSize;
		return result;
	}

	/// <summary>
	/// After the first call the zoom and position move 10% of the way to their target each frame:
	/// zoom 1.0 toward 2.0 becomes 1.1. The UI root is scaled by the same ratio to the base camera
	/// size, and the star background scrolls in proportion to how far the camera lags.
	/// </summary>
	private void followPlayer()
	{
		if (mBattleModel.selfSporeList.Count <= 0)
		{
			return;
		}
		shotOverTime();
		float scale = checkStateScale();
		float orthographicSize = Common.ui.mCamera.orthographicSize;
		if (!isfristFollow)
		{
			scale = orthographicSize + (scale - orthographicSize) * 0.1f;
		}
		stageScale = scale;
		scaleVec3.x = scale;
		scaleVec3.y = scale;
		scaleVec3.z = scale;
		Vector2 center = playerCenterVec;
		float posX = center.x;
		float posY = center.y;
		Vector3 camPos = Common.ui.mCamera.transform.localPosition;
		float speedX = (posX - camPos.x) * 0.00005f;
		float speedY = (posY - camPos.y) * 0.00005f;
		m_scrollStar.scrollSpeed.x = speedX;
		m_scrollStar.scrollSpeed.y = speedY;
		if (!isfristFollow)
		{
			posX = camPos.x + (posX - camPos.x) * 0.1f;
			posY = camPos.y + (posY - camPos.y) * 0.1f;
		}
		posVec3.x = posX;
		posVec3.y = posY;
		posVec3.z = 0f;
		lastStateX = posX;
		lastStateY = posY;
		Common.ui.mCamera.orthographicSize = scale;
		Common.ui.root_layer.transform.localScale = new Vector3(scale / Common.mCameraScale, scale / Common.mCameraScale, scale / Common.mCameraScale);
		Common.ui.mCamera.transform.localPosition = posVec3;
		m_battle_controller.m_test.transform.localPosition = center;
		isfristFollow = false;
	}

	/// <summary>
	/// Ticks the visual timers even when not in battle, then stops unless a battle is active and no
	/// reconnect prompt is up. The connection check fires when the last request came more than 10
	/// seconds after the last frame: a frame at 100 and a move at 111 gives 11.
	/// </summary>
	private void Update()
	{
		if (isSpeaking)
		{
			Vector2 iconVec = new Vector2(m_s_speaking_icon.height, 0f);
			if (lastsettargetto == 0f || Time.realtimeSinceStartup - lastsettargetto > 0.1f)
			{
				targettov = new Vector2(UnityEngine.Random.Range(0, 45), 0f);
				lastsettargetto = Time.realtimeSinceStartup;
			}
			iconVec = Vector2.Lerp(iconVec, targettov, Time.deltaTime * 7f);
			m_s_speaking_icon.height = (int)iconVec.x;
		}
		if (isUpdateLeftTime)
		{
			if (lefttime > 0)
			{
				setTime();
			}
			else
			{
				isUpdateLeftTime = false;
				m_txt_time.text = string.Empty;
			}
		}
		if (isSkillCdUpdate)
		{
			if (skillCdtime > 0)
			{
				setSkillCd();
			}
			else
			{
				isSkillCdUpdate = false;
				m_txt_skillcd.text = string.Empty;
			}
		}
		if (!mBattleModel.isInBattle || isShowConfirm)
		{
			return;
		}
		if (c2gstick - gs2ctick > 10f && c2gstick != 0f)
		{
			onReLogin();
		}
		followPlayer();
		if (mBattleModel.isWatchGame)
		{
			return;
		}
		// Keyboard shortcuts Q, W, E and R for shot, split, skill and quit; a blocked key returns
		// from Update, which also skips touch handling for that frame.
		if (Input.GetKeyDown(KeyCode.Q))
		{
			if (Time.realtimeSinceStartup - lastShotTick < 0.2f)
			{
				return;
			}
			lastShotTick = Time.realtimeSinceStartup;
			mBattleModel.DoShotAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
		if (Input.GetKeyDown(KeyCode.W))
		{
			if (isStartWaiting)
			{
				return;
			}
			mBattleModel.DoSplitAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
		if (Input.GetKeyDown(KeyCode.E))
		{
			if (isStartWaiting)
			{
				return;
			}
			mBattleModel.DoCastSkillAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
		if (Input.GetKeyDown(KeyCode.R))
		{
			if (isStartWaiting)
			{
				return;
			}
			mBattleModel.DoQuitGameAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
		// The loop stops at the first touch that does not hit the UI; a touch on the UI that is
		// not just starting is also recorded but can be replaced by a later one. The phase of the
		// chosen touch then starts, moves or releases the joystick.
		int touchIndex = -1;
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (!UICamera.Raycast(Input.GetTouch(i).position))
			{
				touchIndex = i;
				break;
			}
			if (Input.GetTouch(i).phase != TouchPhase.Began)
			{
				touchIndex = i;
			}
		}
		if (touchIndex >= 0 && Input.GetTouch(touchIndex).phase == TouchPhase.Began)
		{
			initTouch(Input.GetTouch(touchIndex).position);
		}
		else if (touchIndex >= 0 && Input.GetTouch(touchIndex).phase == TouchPhase.Ended)
		{
			MyTools.DestroyChildren(m_touch_layer);
			item = null;
			// A release within 5 units of the joystick origin sends a stop when the stop feature
			// is on.
			if (Common.isOpenBattleStop == 1 && lastDistance < 5f)
			{
				dx = 0f;
				dy = 0f;
				sendToXToY();
			}
		}
		else if (touchIndex >= 0 && Input.GetTouch(touchIndex).phase == TouchPhase.Moved)
		{
			controlTouch(Input.GetTouch(touchIndex).position);
		}
		// Once moving, the target is pushed further out whenever the player gets close to it.
		if (isStart && mBattleModel.selfSporeList.Count > 0)
		{
			checkNext();
		}
		if (Common.res.isBattleTest)
		{
			autoClient();
		}
	}

	/// <summary>
	/// In test mode the touch position goes straight to the server as a target at most every 0.1
	/// seconds. Otherwise the touch is turned into a unit direction from the joystick origin, the
	/// knob is drawn at most 70 units out, and sendToXToY turns the direction into a world target.
	/// </summary>
	private void controlTouch(Vector3 touchPos)
	{
		if (Common.res.isBattleTest)
		{
			tox = touchPos.x;
			toy = touchPos.y;
			if (Time.realtimeSinceStartup - lastSendTime > 0.1 || lastSendTime == 0f)
			{
				mBattleModel.DoMoveAsk(tox, toy);
				c2gstick = Time.realtimeSinceStartup;
				lastSendTime = Time.realtimeSinceStartup;
				m_battle_controller.m_touch_target_test.transform.localPosition = new Vector3(tox, toy, 0f);
			}
			return;
		}
		if (item == null)
		{
			return;
		}
		Vector3 worldPos = Common.ui.mCamera.ScreenToWorldPoint(touchPos);
		Vector3 layerPos = m_touch_layer.transform.InverseTransformPoint(worldPos);
		Vector3 localPoint = item.transform.InverseTransformPoint(worldPos);
		float offsetX = layerPos.x - item.transform.localPosition.x;
		float offsetY = layerPos.y - item.transform.localPosition.y;
		Vector2 direction = Vector2.zero;
		direction = new Vector2(offsetX, offsetY);
		direction.Normalize();
		float distance = Vector2.Distance(layerPos, item.transform.localPosition);
		lastDistance = distance;
		if (direction.x == 0f && direction.y == 0f)
		{
			return;
		}
		if (Common.isOpenBattleStop == 1 && distance < 5f)
		{
			return;
		}
		dx = direction.x;
		dy = direction.y;
		if (distance >= 70f)
		{
			localPoint = new Vector3(70f * dx, 70f * dy, 0f);
		}
		item.m_s_touch.transform.localPosition = localPoint;
		sendToXToY();
	}

	/// <summary>
	/// Puts the target 300 units past the edge of the spore box along the joystick direction:
	/// centre (0, 0), spread (200, 100) and direction (1, 0) give (400, 0). Moves go out at most
	/// every 0.05 seconds, a zero direction sends one stop 50 units along the last direction, and
	/// stopFlag stops it from being repeated.
	/// </summary>
	private void sendToXToY()
	{
		Vector2 center = playerCenterVec;
		Vector2 maxDistance = getMaxDistance();
		float halfSize = ((!(maxDistance.x > maxDistance.y)) ? (maxDistance.y * 0.5f) : (maxDistance.x * 0.5f));
		tox = center.x + dx * (halfSize + 300f);
		toy = center.y + dy * (halfSize + 300f);
		if (!(Time.realtimeSinceStartup - lastSendTime > 0.05) && !(lastSendTime == 0f) && (dx != 0f || dy != 0f))
		{
			return;
		}
		if (dx == 0f && dy == 0f)
		{
			if (stopFlag)
			{
				return;
			}
			// Cleared before the stop is stamped again below.
			c2gstick = 0f;
			tox = center.x + lastSendDx * 50f;
			toy = center.y + lastSendDy * 50f;
			stopFlag = true;
		}
		else
		{
			stopFlag = false;
		}
		lastPos = new Vector2(tox, toy);
		mBattleModel.DoMoveAsk(tox, toy);
		lastSendDx = dx;
		lastSendDy = dy;
		lastTox = tox;
		lastToy = toy;
		c2gstick = Time.realtimeSinceStartup;
		isStart = true;
		lastSendTime = Time.realtimeSinceStartup;
		m_battle_controller.m_touch_target_test.transform.localPosition = new Vector3(tox, toy, 0f);
	}

	private void initTouch(Vector3 touchPos)
	{
		MyTools.DestroyChildren(m_touch_layer);
		item = null;
		Vector3 position = Common.ui.mCamera.ScreenToWorldPoint(touchPos);
		Vector3 localPosition = m_touch_layer.transform.InverseTransformPoint(position);
		item = Common.res.AddChildLocal(m_touch_layer, "UI/Battle/MoveController").GetComponent<MoveController>();
		item.transform.localPosition = localPosition;
		lastDistance = 0f;
	}

	/// <summary>
	/// When the nearest own spore is within 300 units of the last target, sets a new target 600
	/// units past the spore box along the last direction so the player keeps moving.
	/// </summary>
	private void checkNext()
	{
		Vector2 targetpos = new Vector2(lastTox, lastToy);
		Vector2 center = playerCenterVec;
		float currentNearest = getCurrentNearest(targetpos);
		Vector2 maxDistance = getMaxDistance();
		float halfSize = ((!(maxDistance.x > maxDistance.y)) ? (maxDistance.y * 0.5f) : (maxDistance.x * 0.5f));
		if (currentNearest < 300f && (lastSendDx != 0f || lastSendDy != 0f))
		{
			tox = center.x + lastSendDx * (halfSize + 600f);
			toy = center.y + lastSendDy * (halfSize + 600f);
			lastTox = tox;
			lastToy = toy;
			mBattleModel.DoMoveAsk(tox, toy);
			c2gstick = Time.realtimeSinceStartup;
			m_battle_controller.m_touch_target_test.transform.localPosition = new Vector3(tox, toy, 0f);
		}
	}

	/// <summary>
	/// The first call builds ten rows; later calls skip empty rank lists. A row is only rewritten
	/// when its id changes: tz rooms show team names and sizes, gs rooms show kill counts, and
	/// other rooms set the number to -1. Rows past the list length are hidden.
	/// </summary>
	private void setInfo(List<long> rankList)
	{
		if (rankList.Count == 0 && !isfisrtTime)
		{
			return;
		}
		for (int i = 0; i < 10; i++)
		{
			int rank = i + 1;
			BattleRankItem battleRankItem;
			if (isfisrtTime)
			{
				battleRankItem = Common.res.AddChildLocal(m_list_rank.gameObject, "UI/Battle/BattleRankItem").GetComponent<BattleRankItem>();
				rankItemList.Add(battleRankItem);
				battleRankItem.setRank(rank);
				battleRankItem.num = 0;
			}
			battleRankItem = rankItemList[i];
			if (i >= rankList.Count)
			{
				battleRankItem.gameObject.SetActive(false);
				continue;
			}
			battleRankItem.gameObject.SetActive(true);
			if (mBattleModel.lastRoomType == ERoomType.tz)
			{
				long rankId = rankList[i];
				// In tz rooms the rank ids are team ids, cast to int to match the keys of
				// teamInfoDic.
				int teamKey = (int)rankId;
				if (battleRankItem.id != rankId)
				{
					if (mBattleModel.teamInfoDic.ContainsKey(teamKey))
					{
						TeamGameRankVO teamGameRankVO = mBattleModel.teamInfoDic[teamKey];
						string nick = teamGameRankVO.nick;
						battleRankItem.nick = nick;
						battleRankItem.num = teamGameRankVO.size;
						battleRankItem.id = rankId;
					}
					else
					{
						Debug.Log("ERRrankIntId+++++++++++++++++++++++" + teamKey);
						battleRankItem.nick = "??";
					}
				}
				continue;
			}
			long playerId = rankList[i];
			if (battleRankItem.id != playerId)
			{
				if (mBattleModel.playerDic.ContainsKey(playerId))
				{
					string playerNick = mBattleModel.playerDic[playerId].nick;
					battleRankItem.nick = playerNick;
					battleRankItem.id = playerId;
					if (mBattleModel.lastRoomType == ERoomType.gs)
					{
						if (mBattleModel.vhRankKillDic.Count > 0 && mBattleModel.vhRankKillDic.ContainsKey(playerId))
						{
							battleRankItem.num = mBattleModel.vhRankKillDic[playerId].killNum;
						}
					}
					else
					{
						battleRankItem.num = -1;
					}
				}
				else
				{
					Debug.Log("ERRplayerId+++++++++++++++++++++++++++" + playerId);
					battleRankItem.nick = "??";
				}
			}
		}
		if (isfisrtTime)
		{
			m_list_rank.repositionNow = true;
			isfisrtTime = false;
		}
	}

	/// <summary>
	/// Seconds left = server value minus time since it was received, truncated: 180 with 30.4
	/// seconds elapsed shows 149. Update calls this each frame until it reaches 0.
	/// </summary>
	private void setTime()
	{
		lefttime = (int)(mBattleModel.battleLeftTime - (Time.realtimeSinceStartup - mBattleModel.battleLeftTimeTick));
		isUpdateLeftTime = true;
		m_txt_time.text = MyTools.TimeFormat(lefttime);
	}

	/// <summary>
	/// Same countdown as setTime for the skill; a model cooldown of 0 or less clears the label and
	/// stops the updates.
	/// </summary>
	private void setSkillCd()
	{
		if (mBattleModel.skillcd <= 0)
		{
			skillCdtime = 0;
			isSkillCdUpdate = false;
			m_txt_skillcd.text = string.Empty;
			return;
		}
		skillCdtime = (int)(mBattleModel.skillcd - (Time.realtimeSinceStartup - mBattleModel.skillCdTick));
		isSkillCdUpdate = true;
		m_txt_skillcd.text = Lang.Get("cooldown_tip") + "\n" + MyTools.TimeFormat(skillCdtime);
	}

	private void setBtn()
	{
		m_btn_shot.SetActive(!mBattleModel.isWatchGame);
		m_btn_split.SetActive(!mBattleModel.isWatchGame);
	}

	/// <summary>
	/// Test-mode driver: every 10 to 99 frames it picks a random target between -3000 and 2999 on
	/// each axis and steers there through controlTouch's test branch.
	/// </summary>
	private void autoClient()
	{
		if (automovetick <= currenttick)
		{
			automovetick = UnityEngine.Random.Range(10, 100);
			currenttick = 0;
			float x = UnityEngine.Random.Range(-3000, 3000);
			float y = UnityEngine.Random.Range(-3000, 3000);
			nextToTarget = new Vector3(x, y, 0f);
		}
		if (splittick > 20)
		{
			splittick = 0;
			mBattleModel.DoSplitAsk();
		}
		currenttick++;
		controlTouch(nextToTarget);
	}
}
