/*
 * Turns a server chat record into a ChatVO for display, cleaning its text and resolving speaker,
 * time and portrait id; HornTipVO is a bare nickname-and-content pair.
 */
using System;
using Game.FrameWork.Core;
using UnityEngine;

public class ChatVO
{
    public int tunnel;//聊天频道
    public long time;
    public string content = string.Empty;
    public string speaker = string.Empty;
    public int picId;
    public string diyPicId = string.Empty;
    public long roleId;
    public bool isShow;
    public int sex;
    public bool isself;
    public int hf = -1;

    public ChatVO()
    {

    }

    public static ChatVO Parse(StChat st,string stcospic,int hf = -1)
    {
        ChatVO vo = new ChatVO();
        vo.content = st.content;
        // Strips every newline, tab and carriage return, so "hi\nthere" becomes "hithere" and each
        // message stays on one line.
        vo.content = vo.content.Replace("\n", string.Empty).Replace("\t", string.Empty).Replace("\r", string.Empty);
        vo.speaker = st.speaker;

        vo.tunnel = st.tunnel;
        // For tunnel 3 the server's speaker is replaced by the localized "m_sys_tip" text.
        if(st.tunnel == 3)
        {
            vo.speaker = Lang.Get("m_sys_tip");
        }
        // long.Parse throws if the time string is null or not an integer.
        vo.time = long.Parse(st.time);
        vo.roleId = st.roleId;
        // An id of -1 is kept as is; any other id is looked up in the static ball table and
        // replaced by that entry's picId.
        if(st.picId == -1)
		{
			vo.picId = st.picId;
		}else{
        	vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
		}
        vo.diyPicId = stcospic;
        
        vo.isShow = false;
        vo.sex = st.sex;
        // Zero means false and any other value means true.
        vo.isself = st.isMine == 0? false:true;
        vo.hf = hf;

        return vo;
    }

}

public class HornTipVO
{
    public string nick = string.Empty;
    public string content = string.Empty;

    public HornTipVO()
    {

    }
}
