/*
 * The JSON counterpart of BinaryProtocol, built on LitJson. A struct is a JSON array whose
 * elements match the field list by position. DecodeRemoteStruct fills the field list from such an
 * array, and EncodeRemoteStruct turns it into nested object arrays for JsonMapper. Incoming
 * messages are arrays [msgId, errId, body]. Outgoing ones are framed as the marker 0xFFFFFFFF, a
 * 4-byte length and UTF-8 text. Tags support "double" where the binary format uses "short".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LitJson;
using PokeSockets;

public class JsonProtocol
{
    public JsonProtocol()
    {
    }

    public static IRemoteStruct DecodeRemoteStruct(JsonData data, IRemoteStruct rstruct)
    {
        int index = 0;
        rstruct.InitializeStruct();
        object element = null;
        int len = rstruct.getFieldList.Length;
        for (int i = 0; i < len; i++)
        {
            element = rstruct.getFieldList[i];
            // A JSON array shorter than the field list throws, naming the struct type and the
            // position. Extra trailing elements are ignored.
            if (index > data.Count - 1)
            {
                throw new Exception(string.Concat(new object[] { "消息读到文件尾:", rstruct.GetType(), " id:", index, " key:", i }));
            }
            if (element is IList)
            {
                IList li = element as IList;
                // Each element becomes a child struct. Without a factory, string and int elements
                // are added as they are, and other JSON kinds are skipped.
                for (int j = 0; j < data[index].Count; j++)
                {
                    IRemoteStruct childStruct = rstruct.CreateListValueST(index);
                    if (childStruct == null)
                    {
                        Debug.LogWarning("这里消息解析器需要修改，常量数组解析有错");
                        if (data[index][j].IsString)
                        {
                            li.Add((string)data[index][j]);
                        }
                        else if (data[index][j].IsInt)
                        {
                            li.Add((int)data[index][j]);
                        }
                    }
                    else
                    {
                        DecodeRemoteStruct(data[index][j], childStruct);
                        li.Add(childStruct);
                    }
                }
                rstruct.getFieldList[i] = element;
            }
            else if (!(element is IRemoteStruct))
            {
                string type = element as string;
                string[] finalvalue = type.Split('.');
                // For example, the tag "a.double" with JSON [1.5, 2] gives a List<double> of 1.5
                // and 2.0, because DecodeValue parses the text of each value.
                if (finalvalue.Length > 1)
                {
                    IList li;
                    switch (finalvalue[1])
                    {
                        case "int":
                            li = new List<int>();
                            break;
                        case "double":
                            li = new List<double>();
                            break;
                        case "long":
                            li = new List<long>();
                            break;
                        default:
                            li = new List<string>();
                            break;
                    }
                    // This loop runs to the inner list's length.
                    for (int j = 0; j < data[index].Count; j++)
                    {
                        li.Add(DecodeValue(data[index][j], finalvalue[1]));
                    }
                    rstruct.getFieldList[i] = li;
                }
                else
                {
                    try
                    {
                        rstruct.getFieldList[i] = DecodeValue(data[index], type);
                    }
                    catch (Exception ex)
                    {
                        // The original message comes first, followed by the struct type, field
                        // index, tag and raw value. The original exception is not kept as the
                        // inner exception.
                        throw new Exception(string.Concat(new object[] { ex.Message, "\n解析格式出现异常:", rstruct.GetType(), ".", i, "<", element, "> 值为:", data[index] }));
                    }
                }
            }
            else
            {
                IRemoteStruct childStruct = (IRemoteStruct)rstruct.getFieldList[i];
                // An empty JSON array sets the slot to null instead of decoding into the nested
                // struct.
                if (data[index].Count == 0)
                {
                    rstruct.getFieldList[i] = null;
                }
                else
                {
                    DecodeRemoteStruct(data[index], childStruct);
                }
            }
            index++;
        }
        return rstruct;
    }

    /// <summary>
    /// One value of the type tag: int, double, long, or a string for any other tag.
    /// </summary>
    private static object DecodeValue(JsonData value, string type)
    {
        // double and long are parsed from the value's text, so a JSON 5 becomes 5.0 or 5L. int and
        // string use LitJson's explicit casts.
        switch (type)
        {
            case "int":
                return (int)value;
            case "double":
                return double.Parse(value.ToString());
            case "long":
                return long.Parse(value.ToString());
            default:
                return (string)value;
        }
    }

    /// <summary>
    /// Returns a new array of the same length. Lists become object arrays with nested structs
    /// converted. Scalars are copied as they are, so an unassigned slot stays as its tag string.
    /// </summary>
    public static object[] EncodeRemoteStruct(IRemoteStruct rstruct)
    {
        int len = rstruct.getFieldList.Length;
        object[] result = new object[len];
        int index = 0;
        for (int i = 0; i < len; i++)
        {
            object element = rstruct.getFieldList[i];
            if (element is IList)
            {
                IList li = element as IList;
                object[] items = new object[li.Count];
                for (int m = 0; m < li.Count; m++)
                {
                    if (li[m] is IRemoteStruct)
                    {
                        items[m] = EncodeRemoteStruct(li[m] as IRemoteStruct);
                    }
                    else
                    {
                        items[m] = li[m];
                    }
                }
                result[index] = items;
            }
            else if (!(element is IRemoteStruct))
            {
                result[index] = element;
            }
            else
            {
                result[index] = EncodeRemoteStruct((IRemoteStruct)element);
            }
            index++;
        }
        return result;
    }

    public static RemoteMessageVO DecodeRemoteMessage(GBinaryReader msgPack, int bodylen, bool iscompress)
    {
        string json = string.Empty;
        // Either path advances the reader by exactly bodylen, plain UTF-8 or gzip.
        if (!iscompress)
        {
            json = msgPack.ReadString(bodylen);
        }
        else
        {
            json = msgPack.ReadZipString(bodylen);
        }
        Debug.Log("gs2c:" + json);
        JsonData root = null;
        root = JsonMapper.ToObject(new JsonReader(json));
        // root must hold at least an id and an error code as ints, or the indexing and casts
        // throw.
        int msgId = (int)root[0];
        int errId = (int)root[1];
        IRemoteStruct msgStruct = null;
        RemoteMessageVO msgValue = new RemoteMessageVO(msgId, errId, msgStruct);
        if (!RemoteDecoders.messageDic.ContainsKey(msgId))
        {
            Debug.Log("no registed msgid:" + msgId);
            return msgValue;
        }
        IRemoteMessage remotemsg = RemoteDecoders.messageDic[msgId];
        if (errId == 0)
        {
            msgStruct = DecodeRemoteStruct(root[2], remotemsg.CreatMsgStruct());
        }
        msgValue.MsgData = msgStruct;
        return msgValue;
    }

    /// <summary>
    /// For example, msgId 207 with fields ["t1", 1] becomes [207,["t1",1]]. The length field counts
    /// UTF-8 bytes, and there is no state bit field, unlike the binary framing.
    /// </summary>
    public static byte[] EncodeRemoteMessage(IRemoteSender sender)
    {
        string json = JsonMapper.ToJson(EncodeRemoteStruct(sender));
        json = "[" + sender.msgId + "," + json + "]";
        byte[] body = Encoding.UTF8.GetBytes(json);
        GBinaryWriter writer = new GBinaryWriter();
        writer.WriteUint(uint.MaxValue);
        writer.WriteInt32(body.Length);
        writer.WriteBytes(body);
        return writer.buff.ToArray();
    }
}
