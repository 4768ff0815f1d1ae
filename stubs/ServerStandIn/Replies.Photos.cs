// Stands in for the game server's side of photo and team logo uploads: the file ids it hands out and the team logo it keeps.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// An upload starts with the server naming a new file id (1901 for the role's photo wall, 806
/// for its team's logo); the phone's picker uploads the picture to the cloud storage under it
/// (the HTTP host's upload/&lt;fileId&gt;), and the client then names it back: 1902 puts it on
/// the photo wall (Replies.FlowersPhotoWall), 807 makes it the team's logo, 808 takes the logo off. No one
/// reviews a logo here: it is approved at once (state 1) and counts as one of the team's two
/// changes (auditCount, the changes left).
/// </summary>
public partial class Replies
{
    private int mNextFileId = 1;

    /// <summary>1901: a new file id for the role's next photo.</summary>
    private void GetTSTCode(LobbyConnection conn, IRemoteSender request)
    {
        if (conn.role == null)
        {
            conn.Reply(1901, ErrServer, null);
            return;
        }
        GS2CGetTSTCode back = (GS2CGetTSTCode)Back(1901, request);
        back.diyPicId = "photo_" + conn.role.roleId + "_" + mNextFileId++;
        conn.Reply(1901, 0, back);
    }

    /// <summary>806: a new file id for the team's next logo (teamId carries it), for its leader.</summary>
    private void GetTeamCode(LobbyConnection conn, IRemoteSender request)
    {
        StandInTeam team = OwnTeam(conn, 806);
        if (team == null)
        {
            return;
        }
        if (team.leader != conn.role || team.logoChangesLeft <= 0)
        {
            conn.Reply(806, ErrServer, null);
            return;
        }
        GS2CGetTeamCode back = (GS2CGetTeamCode)Back(806, request);
        back.teamId = "team_" + team.teamId + "_" + mNextFileId++;
        conn.Reply(806, 0, back);
    }

    /// <summary>807: the uploaded file becomes the team's logo.</summary>
    private void TeamPicUploadSuccess(LobbyConnection conn, C2GSTeamPicUploadSuccess request)
    {
        StandInTeam team = OwnTeam(conn, 807);
        if (team == null)
        {
            return;
        }
        if (team.leader != conn.role || team.logoChangesLeft <= 0 || request.teamPicId == string.Empty)
        {
            conn.Reply(807, ErrServer, null);
            return;
        }
        team.logo = request.teamPicId;
        team.logoChangesLeft--;
        conn.Reply(807, 0, Back(807, request));
    }

    /// <summary>808: the team's logo is taken off.</summary>
    private void DeleteTeamPic(LobbyConnection conn, C2GSDeleteTeamPicAsk request)
    {
        StandInTeam team = OwnTeam(conn, 808);
        if (team == null)
        {
            return;
        }
        if (team.leader != conn.role || team.logo == string.Empty || request.teamPicId != team.logo)
        {
            conn.Reply(808, ErrServer, null);
            return;
        }
        team.logo = string.Empty;
        conn.Reply(808, 0, Back(808, request));
    }
}
