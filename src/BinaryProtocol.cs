/*
 * Converts messages between IRemoteStruct field lists and a big-endian binary wire format, and
 * frames outgoing messages with a header. Each slot of a struct's field list holds one of three
 * things: a type tag string, an IList that receives child structs, or a nested IRemoteStruct.
 * DecodeRemoteStruct replaces tags with values read from a GBinaryReader. EncodeRemoteStruct
 * writes the slots back in the same order, so both sides depend on the field order of each struct.
 * DecodeRemoteMessage reads the message id and error id and finds the struct factory in
 * RemoteDecoders.messageDic. EncodeRemoteMessage prefixes the body with a marker, a length, a bit
 * field built from ClientSocketState and the message id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using PokeSockets;

public class BinaryProtocol
{
	public BinaryProtocol ()
	{
	}

    /// <summary>
    /// One static queue shared by every caller of the two pool methods.
    /// </summary>
    private static Queue<string[]> stringListPool = new Queue<string[]>();

    public static string[] getStringListFromPool()
    {
        // An empty queue is refilled with five new 35-slot arrays, so a dequeue never meets an
        // empty queue. Returned arrays are not cleared, so a reused array can still hold strings
        // from its previous user.
        if (stringListPool.Count == 0) {
            for (int i = 0; i < 5;i++)
            {
                stringListPool.Enqueue(new string[35]);
            }
        }
      return   stringListPool.Dequeue()  ;
    }

    public static void putBackStringlistToPool(string[] list)
    {
        // Any array is accepted, with no check on its length or on whether it is already in the
        // queue.
        stringListPool.Enqueue(list);
    }

    /// <summary>
    /// Fills rstruct in place and returns the same object. InitializeStruct runs first, so every
    /// slot starts from its tag again, even if the struct was decoded before.
    /// </summary>
    public static IRemoteStruct DecodeRemoteStruct(GBinaryReader reader, IRemoteStruct rstruct)
    {
        // Advances in step with i, so it equals the field position that CreateListValueST
        // receives.
        int index = 0;
        rstruct.InitializeStruct();
        object element = null;
        int len = rstruct.getFieldList.Length;
        for (int i = 0; i < len; i++)
        {
            element = rstruct.getFieldList[i];
            // A list slot is read as a 16-bit count followed by that many child structs, each
            // created for this field position and decoded recursively.
            if (element is IList)
            {
                IList li = element as IList;
                // ReadShort is signed: the count bytes 0x80 0x00 read as -32768, and then the loop
                // does not run.
                System.Int32 listcount = reader.ReadShort();
                for (int j=0;j<listcount;j++)
                {
                    IRemoteStruct childStruct =rstruct.CreateListValueST(index);
                    // When no factory exists for this position, only an error is logged: no bytes
                    // are read and nothing is added for that element.
                    if (childStruct==null)
                    {
                        Debug.LogError("这里消息解析器需要修改，常量数组解析有错");
                    }
                    else
                    {
                        DecodeRemoteStruct(reader, childStruct);
                        li.Add(childStruct);
                    }
                }
                rstruct.getFieldList[i] = element;
            }
            else if (!(element is IRemoteStruct))
            {
                // A non-list, non-struct slot is expected to hold its tag string, such as "int",
                // "long", "short", or anything else for a string.
                string type = element as string;
                string[] finalvalue = type.Split('.');
                // A tag with a dot describes a list of scalars named by the part after the dot.
                // For example, "a.long" gives finalvalue ["a","long"], builds a List<long>, then
                // reads a 16-bit count and that many 8-byte values.
                if (finalvalue.Length > 1)
                {
                    IList li;
                    switch (finalvalue[1])
                    {
                        case "int":
                            li = new List<System.Int32>();
                            break;
                        case "long":
                            li = new List<System.Int64>();
                            break;
                        case "short":
                            li = new List<System.Int16>();
                            break;
                        // Any element type other than int, long or short is read as strings.
                        default:
                            li = new List<string>();
                            break;
                    }

                    System.Int32 listcount = reader.ReadShort();
                    if (finalvalue[1] == "int")
                    {
                        for (int j = 0; j < listcount; j++)
                        {
                            li.Add(reader.ReadInt32());
                        }
                    }
                    else if (finalvalue[1] == "long")
                    {
                        for (int j = 0; j < listcount; j++)
                        {
                            li.Add(reader.ReadLong());
                        }
                    }
                    else if (finalvalue[1] == "short")
                    {
                        for (int j = 0; j < listcount; j++)
                        {
                            li.Add(reader.ReadShort());
                        }
                    }
                    else
                    {
                        for (int j = 0; j < listcount; j++)
                        {
                            li.Add(reader.ReadUTF8String());
                        }
                    }
                    // The list replaces the tag in the slot.
                    rstruct.getFieldList[i] = li;
                    
                }
                else
                {
                    // A plain tag reads one scalar: "int" is 4 bytes, "long" 8, "short" 2, and any
                    // other tag a 16-bit-length-prefixed UTF-8 string.
                    switch (type)
                    {
                        case "int":
                            rstruct.getFieldList[i] = reader.ReadInt32();
                            break;
                        case "long":
                            rstruct.getFieldList[i] = reader.ReadLong();
                            break;
                        case "short":
                            rstruct.getFieldList[i] = reader.ReadShort();
                            break;
                        default:
                            rstruct.getFieldList[i] = reader.ReadUTF8String();
                            break;
                    }
                }

            }
            else
            {
                // A nested struct stays in its slot and is decoded in place by the recursive call.
                IRemoteStruct childStruct = (IRemoteStruct)rstruct.getFieldList[i];
           
                DecodeRemoteStruct(reader, childStruct);
            }
            index++;
        }
        return rstruct;
    }

    /// <summary>
    /// Appends every slot in field-list order, mirroring the decode layout: lists as a 16-bit count
    /// and then their elements, scalars big-endian, strings length-prefixed, nested structs inline.
    /// It returns the same writer it was given.
    /// </summary>
    public static GBinaryWriter EncodeRemoteStruct(GBinaryWriter writer, IRemoteStruct rstruct)
    {
       
        int index = 0;
        int len = rstruct.getFieldList.Length;
        for (int i = 0; i < len; i++)
        {
        
            object element = rstruct.getFieldList[i];
            if (element is IList)
            {
                IList li = element as IList;
                // Only the low 16 bits of the count are written: a 70000-element list writes 4464,
                // while all 70000 elements are still written.
                writer.WriteShort(li.Count);
                for (int m=0;m<li.Count;m++)
                {
                    if (li[m] is IRemoteStruct)
                    {
                        IRemoteStruct childStruct = (IRemoteStruct)li[m];
                        EncodeRemoteStruct(writer, childStruct);
                    }
                    else if (li[m].GetType() == typeof(Int32))
                    {
                        writer.WriteInt32((int)li[m]);
                    }
                    else if((li[m].GetType() == typeof(Int16)))
                    {
                        writer.WriteShort((short)li[m]);
                    }
                    else if ((li[m].GetType() ==  typeof(Int64)))
                    {
                        writer.WriteInt64((Int64)li[m]);
                    }
                    else if (li[m].GetType() == typeof(String))
                    {
                        writer.WriteUTF8String((String)li[m]);
                    }
                }
            }
            else if (!(element is IRemoteStruct))
            {
                // The same exact-type dispatch applies to scalars. A slot that was never assigned
                // still holds its tag string, so it is written as that string.
                if (element.GetType() == typeof(Int32))
                {
                    writer.WriteInt32((int)element);
                }
                else if ((element.GetType() == typeof(Int16)))
                {
                    writer.WriteShort((Int16)element);
                }
                else if ((element.GetType() == typeof(Int64)))
                {
                    writer.WriteInt64((Int64)element);
                }
                else if(element.GetType()== typeof(String))
                {
                    writer.WriteUTF8String((String)element);
                }

            }
            else
            {
                EncodeRemoteStruct(writer, (IRemoteStruct)element);
            }
            index++;
        }
        return writer;
    }

    /// <summary>
    /// 解压消息包
    /// </summary>
    public static RemoteMessageVO DecodeRemoteMessage(GBinaryReader msgPack, int bodylen, bool iscompress)
    {
        // Compressed bodies are read as bodylen bytes and gunzipped, then decoded from a new
        // reader over the result. Either way, the caller's reader ends up exactly bodylen past the
        // start of the body.
        if (iscompress)
        {
            msgPack = new GBinaryReader(msgPack.readGzipBytesDecompress(bodylen));
        }

        // For an uncompressed body the position is reset to msgStart + bodylen at the end, however
        // much the decode consumed. For example, a start of 8 and a bodylen of 20 leave the
        // position at 28, where the caller reads what follows.
        int msgStart = msgPack.position;
        int msgId = msgPack.ReadShort();
        int errId = msgPack.ReadShort();
        IRemoteStruct msgStruct = null;
        RemoteMessageVO msgValue = new RemoteMessageVO(msgId, errId, msgStruct);
        // For an unregistered id the body is skipped and the result has no data.
        if (!RemoteDecoders.messageDic.ContainsKey(msgId))
        {
            Debug.Log("no registed msgid:"+msgId);
            msgPack.position = msgStart + bodylen;
            return msgValue;
        }
        IRemoteMessage remotemsg = RemoteDecoders.messageDic[msgId];
        // The body is decoded only when errId is 0. Any other error id leaves MsgData null.
        if (errId == 0)
        {
            msgStruct = BinaryProtocol.DecodeRemoteStruct(msgPack, remotemsg.CreatMsgStruct());
        }
        msgValue.MsgData = msgStruct;
        msgPack.position = msgStart + bodylen;
        return msgValue;


    }

    /// <summary>
    /// Packet layout: the 4-byte marker 0xFFFFFFFF, a 4-byte length of body + 6, a 4-byte state bit
    /// field, the 2-byte msgId, then the body. For example, a 10-byte body gives a length field of
    /// 16 and a 24-byte packet.
    /// </summary>
    public static byte[] EncodeRemoteMessage(IRemoteSender sender)
    {
        
        GBinaryWriter writer = new GBinaryWriter();
        writer = EncodeRemoteStruct(writer, sender);
        int bodylen = writer.buff.Count;
        GBinaryWriter headwriter = new GBinaryWriter();
        headwriter.WriteUint(uint.MaxValue);
        headwriter.WriteInt32(bodylen + 6);//消息头4+消息id2

        // Each nonzero ClientSocketState value passes one bit position to MyTools.BitFieldSet:
        // positions 0 to 17, 19, 21 and 22. Positions 18 and 20 are not used here.
        int headField = 0;

        if (ClientSocketState.headNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 0);
        }
        if (ClientSocketState.equipNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 1);
        }
        if (ClientSocketState.followNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 2);
        }
        if (ClientSocketState.fansNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 3);
        }
        if (ClientSocketState.chourenNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 4);
        }
        if (ClientSocketState.noticeNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 5);
        }
        if (ClientSocketState.worldTalkNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 6);
        }
        if (ClientSocketState.achievementNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 7);
        }
        if (ClientSocketState.hufenNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 8);
        }
        if (ClientSocketState.teamNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 9);
        }
        if (ClientSocketState.msgNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 10);
        }
        if (ClientSocketState.itemUpdateState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 11);
        }
        if (ClientSocketState.gsRewardUpdateState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 12);
        }
        if (ClientSocketState.guildTalkNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 13);
        }
        if (ClientSocketState.mailNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 14);
        }
        if (ClientSocketState.pmTalkNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 15);
        }
        if (ClientSocketState.chestNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 16);
        }
        if (ClientSocketState.changeNickNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 17);
        }
        if (ClientSocketState.sysNoticeNewState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 19);
        }
        if (ClientSocketState.playerVoteState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 21);
        }
        if (ClientSocketState.teamChangeLeaderState != 0)
        {
            headField = MyTools.BitFieldSet(headField, 22);
        }
        headwriter.WriteInt32(headField);

        headwriter.WriteShort(sender.msgId);
        headwriter.WriteBytes(writer.buff.ToArray());
        // clearState runs only after every state has been read into headField, so the states go
        // out with this packet.
        ClientSocketState.clearState();
        return headwriter.buff.ToArray();
    }
}
