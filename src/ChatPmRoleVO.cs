/*
 * Describes one private conversation: the other role's display data, view flags and messages,
 * built either from a first received ChatVO or from role info with no messages yet.
 */
using System.Collections.Generic;

public class ChatPmRoleVO {
	public long roleId;
	public int picId;
	public int sex;
	public bool isShowTip;  //是否显示列表回话右上角的提示
	public bool isDelSelect;  //是否是删除聊天界面的勾选
	public bool isShowDel;  //是否显示删除聊天界面的勾选框
	public bool isTalkTo;  //是否是当前聊天的人
	public long lastTalkToTick; //最后聊天的时间
	public string speaker = string.Empty;
	public string diyPicId = string.Empty;
	public int hf = -1;
	public List<ChatVO> listChat = new List<ChatVO> ();

	public ChatPmRoleVO() {
	}

	/// <summary>
	/// The conversation starts with this message and takes its time as lastTalkToTick.
	/// </summary>
	public static ChatPmRoleVO Parse(ChatVO chatVO){
		ChatPmRoleVO cpvo = new ChatPmRoleVO ();
		cpvo.speaker = chatVO.speaker;
		cpvo.roleId = chatVO.roleId;
		cpvo.picId = chatVO.picId;
		cpvo.diyPicId = chatVO.diyPicId;
		cpvo.sex = chatVO.sex;
		cpvo.hf = chatVO.hf;
		cpvo.isShowTip = false;
		cpvo.isDelSelect = false;
		cpvo.isShowDel = false;
		cpvo.isTalkTo = false;
		cpvo.listChat.Clear ();
		cpvo.listChat.Add (chatVO);
		cpvo.lastTalkToTick = chatVO.time;
		return cpvo;
	}

	/// <summary>
	/// Starts with no messages and lastTalkToTick -1, so ChatModel evicts it before conversations
	/// holding later message times.
	/// </summary>
	public static ChatPmRoleVO Parse(RoleInfoVO roleInfoVO){
		ChatPmRoleVO cpvo = new ChatPmRoleVO ();
		cpvo.speaker = roleInfoVO.nick;
		cpvo.roleId = roleInfoVO.roleId;
		cpvo.picId = roleInfoVO.picId;
		cpvo.diyPicId = roleInfoVO.diyPicId;
		cpvo.sex = roleInfoVO.sex;
		cpvo.hf = roleInfoVO.hf;
		cpvo.isShowTip = false;
		cpvo.isDelSelect = false;
		cpvo.isShowDel = false;
		cpvo.isTalkTo = false;
		cpvo.listChat.Clear ();
		cpvo.lastTalkToTick = -1;
		return cpvo;
	}
}
