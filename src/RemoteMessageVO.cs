using UnityEngine;
using PokeSockets;

/// <summary>
/// 远程消息队列的数据传输结构类
/// </summary>
public class RemoteMessageVO
{
    /// <summary>
    /// 远程消息协议号
    /// </summary>
    public int MsgId = 0;
    /// <summary>
    /// 错误号 小于0表示发生错误 0表示成功
    /// </summary>
    public int ErrorCode = 0;

    public int State = 0;
    /// <summary>
    /// 消息数据类型
    /// </summary>
    public IRemoteStruct MsgData = null;

    public PokeSockets.GBinaryReader reader;

    /// <summary>
    /// ErrorCode below 0 means failure and 0 means success. State is left at 0, and reader is not
    /// set here.
    /// </summary>
    public RemoteMessageVO(int msgId, int errorCode, IRemoteStruct msgData)
    {
        MsgId = msgId;
        this.ErrorCode = errorCode;
        MsgData = msgData;
    }
}
