/*
 * Holds the nickname and role id for one follow tip, which FriendModel.onSendGuanzhuInfo queues
 * before it opens the follow popup.
 */
using Game.FrameWork.Core;
using UnityEngine;

public class FollowTipVO
{
    public string nick = string.Empty;
    public long roleId;

    public FollowTipVO()
    {

    }

    public static FollowTipVO Parse(string nick,long roleId)
    {
        FollowTipVO vo = new FollowTipVO();
        vo.nick = nick;
        vo.roleId = roleId;

        return vo;
    }

}
