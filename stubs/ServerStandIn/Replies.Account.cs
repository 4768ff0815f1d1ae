// Stands in for the game server's account answers: binding a role to an account, passwords, verification codes.
using System;
using System.Collections.Generic;

/// <summary>
/// Accounts and passwords are kept for real (mRolesByAccount, StandInRole.password). The code a
/// text message would carry to the phone is printed on the stand-in's console instead
/// (`account code <account> <code>`); only the last code printed for the account is taken.
/// </summary>
public partial class Replies
{
    private Dictionary<string, string> mAccountCodes = new Dictionary<string, string>();

    /// <summary>
    /// Binds the logged-in role to the account and password sent; the role's former account name
    /// no longer logs in. An account another role holds is refused.
    /// </summary>
    private void BindRole(LobbyConnection conn, C2GSBindRoleAsk request)
    {
        StandInRole owner;
        if (conn.role == null || (mRolesByAccount.TryGetValue(request.accountId, out owner) && owner != conn.role))
        {
            conn.Reply(4, conn.role == null ? ErrServer : ErrorCode.HAS_ROLE, null);
            return;
        }
        if (!TakeAccountCode(request.accountId, request.code, true))
        {
            conn.Reply(4, ErrorCode.CODE_ERROR, null);
            return;
        }
        mRolesByAccount.Remove(conn.role.accountId);
        conn.role.accountId = request.accountId;
        conn.role.password = request.password;
        mRolesByAccount[conn.role.accountId] = conn.role;
        conn.Reply(4, 0, Back(4, request));
    }

    /// <summary>The new password replaces the role's own only when the old one sent matches it.</summary>
    private void ChangePassword(LobbyConnection conn, C2GSChangePassword request)
    {
        if (conn.role == null || conn.role.password != request.oldPassword)
        {
            conn.Reply(16, conn.role == null ? ErrServer : ErrorCode.PWD_ERROR, null);
            return;
        }
        conn.role.password = request.newPassword;
        conn.Reply(16, 0, Back(16, request));
    }

    /// <summary>A code to bind with: only for an account no other role holds.</summary>
    private void BindValidation(LobbyConnection conn, C2GSBindValidationAsk request)
    {
        StandInRole owner;
        if (mRolesByAccount.TryGetValue(request.username, out owner) && owner != conn.role)
        {
            conn.Reply(1404, ErrorCode.HAS_ROLE, null);
            return;
        }
        AccountCode(request.username);
        conn.Reply(1404, 0, Back(1404, request));
    }

    /// <summary>A code to register with: only for an account no role holds yet.</summary>
    private void RegisterValidation(LobbyConnection conn, C2GSRegisterValidationAsk request)
    {
        if (mRolesByAccount.ContainsKey(request.username))
        {
            conn.Reply(1405, ErrorCode.HAS_ROLE, null);
            return;
        }
        AccountCode(request.username);
        conn.Reply(1405, 0, Back(1405, request));
    }

    /// <summary>A code to reset a password with: only for an account that exists.</summary>
    private void GetValidation(LobbyConnection conn, C2GSGetValidationAsk request)
    {
        if (!mRolesByAccount.ContainsKey(request.username))
        {
            conn.Reply(1401, ErrorCode.ACCOUNT_ERROR, null);
            return;
        }
        AccountCode(request.username);
        conn.Reply(1401, 0, Back(1401, request));
    }

    /// <summary>The account and code come back; the client sends them again with the new password.</summary>
    private void SubmitValidation(LobbyConnection conn, C2GSSubmitValidationAsk request)
    {
        int err = AccountCodeError(request.username, request.code, false);
        conn.Reply(1402, err, err == 0 ? Back(1402, request) : null);
    }

    private void SubmitPassword(LobbyConnection conn, C2GSSubmitPasswordAsk request)
    {
        int err = AccountCodeError(request.username, request.code, true);
        if (err == 0)
        {
            mRolesByAccount[request.username].password = request.password;
        }
        conn.Reply(1403, err, err == 0 ? Back(1403, request) : null);
    }

    /// <summary>0 for an account that exists and its code, else the error the reply carries.</summary>
    private int AccountCodeError(string account, string code, bool use)
    {
        if (!mRolesByAccount.ContainsKey(account))
        {
            return ErrorCode.ACCOUNT_ERROR;
        }
        return TakeAccountCode(account, code, use) ? 0 : ErrorCode.CODE_ERROR;
    }

    /// <summary>A new code for the account, printed here as the text message would carry it.</summary>
    private void AccountCode(string account)
    {
        string code = mCodeRandom.Next(1000, 10000).ToString();
        mAccountCodes[account] = code;
        Console.WriteLine("account code " + account + " " + code);
    }

    /// <summary>Whether code is the one last printed for the account; with use, a right code is used up.</summary>
    private bool TakeAccountCode(string account, string code, bool use)
    {
        string kept;
        if (!mAccountCodes.TryGetValue(account, out kept) || kept != code)
        {
            return false;
        }
        if (use)
        {
            mAccountCodes.Remove(account);
        }
        return true;
    }
}
