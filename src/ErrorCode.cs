/// <summary>
/// Defines integer result codes as compile-time constants, with 0 for success. The other codes are
/// grouped in blocks by their leading digits, and each block starts at a round number: 101, 201 and
/// so on up to 1701, then five-digit blocks from 10001. No two constants share a value, so they can
/// all serve as case labels in one switch. Being const, the values are copied into calling code
/// when it compiles, so renumbering a code means rebuilding everything that uses it.
/// </summary>
public class ErrorCode
{
	public const int SUCCESS = 0;
	
	public const int SYSTEM_ERROR = 1;
	
	public const int SESSION_EXPIRE = 2;
	
	/// <summary>
	/// Block 101–112 covers role, login, nickname, password, account, device id and code results.
	/// </summary>
	public const int NO_ROLE = 101;
	
	public const int NOT_LOGIN = 102;
	
	public const int HAS_ROLE = 103;
	
	public const int HAS_NICKNAME = 104;
	
	public const int PWD_ERROR = 105;
	
	public const int ACCOUNT_ERROR = 106;
	
	public const int NICKNAME_NULL = 107;
	
	public const int NICKNAME_LENGTH = 108;
	
	public const int DEVID_NULL = 109;
	
	public const int NICKNAME_ERROR = 110;
	
	public const int NICKNAME_IEAGL = 111;

	public const int CODE_ERROR = 112;
	
	/// <summary>
	/// Block 201–210 covers RMB, coin and team coin shortfalls, level, naming, selling, file ids,
	/// photo wall count, spore time and team pic count.
	/// </summary>
	public const int RMB_NOT_REQUIRED = 201;
	
	public const int COIN_NOT_REQUIRED = 202;
	
	public const int LV_ERROR = 203;
	
	public const int NAME_ILLAGLE = 204;
	
	public const int TEAMCOIN_NOT_REQUIRED = 205;
	
	public const int SELL_ERROR = 206;
	
	public const int FILEID_NOT_FIND = 207;
	
	public const int PHOTOWALL_MAX_COUNT = 208;
	
	public const int SPORE_TIME_OVER = 209;
	public const int TEAMPIC_COUNT_ERROR = 210;

	
	/// <summary>
	/// Block 301–304 covers room results: already in a room, full, level and ended.
	/// </summary>
	public const int HAS_ROOM = 301;
	
	public const int ROOM_FULL = 302;
	
	public const int VHROOM_LEVEL_NOT_FULL = 303;
	
	public const int ROOM_HAS_END = 304;

    /// <summary>
    /// Block 401–405 covers groups and teams; team management continues in the 901–925 block
    /// further down.
    /// </summary>
    public const int HAS_GROUP = 401;
	
	public const int TEAM_FULL = 402;
	
	public const int NOT_TEAMLEADER = 403;
	
	public const int TEAM_STATE_ERROR = 404;
	public const int GROUP_NO_DOUBLEFRIEND = 405;
	
	/// <summary>
	/// Block 501–504 covers equipment, 601–607 covers players, characters, skills and power values,
	/// and 701–704 covers pics.
	/// </summary>
	public const int EQUIP_NOT_FIND = 501;
	
	public const int EQUOP_TIME_OVER = 502;
	
	public const int HAS_EQUIP = 503;
	
	public const int EQUIP_NOT_SALE = 504;
	
	public const int NOT_FIND_PLAYER = 601;
	
	public const int NOT_FIND_CHARACTER = 602;
	
	public const int SKILL_COOL_DOWN = 603;
	
	public const int SKILL_NOT_EQUIP = 604;
	
	public const int TARGET_HAS_NO_ROOM = 605;
	
	public const int SKILL_CANT_USE = 606;
	
	public const int POWER_VALUE_ERROR = 607;

	public const int PIC_NOT_FIND = 701;
	
	public const int PIC_TIME_OVER = 702;
	public const int HAS_PIC = 703;
	public const int PIC_NOT_SALE = 704;
	
	public const int ACHIEVEMENT_UNFINISHED = 801;
	/// <summary>
	/// NOT_INVITE_TEAMLEADER opens the 901–925 run, which follows 801 directly and is numbered one
	/// by one without gaps.
	/// </summary>
	public const int NOT_INVITE_TEAMLEADER = 901;
	
	public const int NOT_CHANGE_NOTICE = 902;
	
	public const int NOTICELENGTH_MAX = 903;
	
	public const int TEAM_DISSOLUTION = 904;
	
	public const int HAS_TEAMNAME = 905;
	
	public const int MESSAGE_EXIST = 906;
	
	public const int SEASONRANK_ERROR = 907;
	
	public const int NO_PERMISSIONS = 908;
	
	public const int NO_PEOPLE = 909;
	
	public const int TEAMNAME_LENGTH_ERROR = 910;
	
	public const int NO_ACCOUNTID = 911;
	
	public const int VICELEADER_FULL = 912;
	
	public const int HAVE_TEAM = 913;
	
	public const int TEAM_APPLY_MAX = 914;
	
	public const int TEAM_PEOPLE_FULL = 915;
	
	public const int TEAM_NULL = 916;
	
	public const int ROLE_OFFLINE = 917;
	
	public const int TEAM_NOT_EXIST = 918;
	
	public const int GUIDE_DONATE_COUNT_ERROR = 919;
	
	public const int TEAMNAME_IEAGL = 920;
	
	public const int GUIDE_DONATE_VAL_ERROR = 921;
	
	public const int TEAM_OPEN_LV = 922;
	
	public const int NOTICE_IEAGL = 923;
	
	public const int TARGET_LV_ERROR = 924;
	
	public const int TARGET_SEASONRANK_ERROR = 925;
	
	/// <summary>
	/// Blocks from 1001 to 1702 cover messages and content, pic levels and magic boxes, chat,
	/// validation, sign-in and follows, mail and votes, retroactive signing, and flowers and voice.
	/// </summary>
	public const int NOT_MESSAGE = 1001;
	
	public const int CONTENT_LENTH_MAX = 1002;
	
	public const int CONTENT_IEAGL = 1003;
	public const int FEEDBACK_WEEKNUM_ERROR = 1004;

	public const int MAXLEVEL_PIC = 1101;
	
	public const int UPGRADE_NOT_ENOUGH = 1102;
	
	public const int DAILYMAGICBOX_NOT_REQUIRED = 1103;
	
	public const int NO_CHAT_COUNT = 1201;
	
	public const int CANT_SEND_CONTENT = 1202;
	
	public const int CHAT_LV_REQUIRED = 1203;
	
	public const int NO_DOUBOUBLE = 1204;
	
	public const int VALIDATION_ERROR = 1301;
	
	public const int CODE_ERROR_MINUTE = 1302;
	
	public const int SIGN_ERROR = 1401;
	
	public const int FOLLOWS_MAX = 1402;

	public const int NOT_HAS_MAIL = 1501;
	
	public const int OVERDUE_MAIL = 1502;
	
	public const int NOT_VOTE = 1503;
	
	public const int VOTE_AGAIN = 1504;
	
	public const int VOTE_CLOSE = 1505;
	
	public const int NOT_RETROACTIVE=1601;

	public const int SIGN_DAY_ERROR=1602;
	
	public const int FLOWER_REQUIRED=1701;

    public const int NO_VOICE=1702;
	
	/// <summary>
	/// The five-digit block counts up one by one from 10001 to 10018. From 11000 on, each thousand
	/// starts its own small block: speak at 11000–11002, adv at 12000–12001, normal rooms at 13001
	/// and device login at 14001.
	/// </summary>
	public const int NO_BALL_BATTLE_INFO = 10001;
	
	public const int NO_BALL_ACHIEVEMENT=10002;
	
	public const int NO_BALL_SOCIAL = 10003;
	
	public const int NO_BALL_MESSAGE=10004;
	
	public const int NO_BALL_PIC=10005;
	
	public const int ACCOUNTID_HAVE=10006;
	
	public const int PASSWORD_ERROR = 10007;
	
	public const int DONATE_INFO_ERROR = 10008;
	
	public const int PHONE_ERROR = 10009;
	public const int NO_SELECT_ROLEINFO = 10010;
	public const int LEADER_NOT_JOIN_TEAM = 10011;
	
	public const int NO_BALL_MAGIC_BOX = 10012;

	public const int NO_BALL_CHAT = 10013;
	
	public const int NO_BALL_SIGN = 10014;
	
	public const int NO_BALL_TEAMTASK = 10015;
	
	public const int DIYPIC_ERROR = 10016;
	public const int PINGBI_SIZ_MAX = 10017;
	public const int SEASON_STATE_CLOSE = 10018;
	
	public const int SPEAK_STATE_ERROR = 11000;
	public const int SPEAK_ROOM_STATE_ERROR = 11001;
	
	public const int SPEAK_GUANZHU_STATE_ERROR = 11002;
	
	public const int ADV_TIME_ERROR = 12000;
	public const int ADV_SIGN_ERROR = 12001;
	
	public const int CAN_NOT_JOIN_NORMAL_ROOM = 13001;
	
	public const int DEV_CANT_LOGIN = 14001;
}
