/// <summary>
/// Holds four values in fixed slots of an object array built on first use: long roleId (0), int
/// roomId (1), string ip (2) and int port (3).
/// </summary>
public class GS2CJoinBattleBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CJoinBattleBack(long roleId, int roomId, string ip, int port)
    {
        // The first assignment triggers InitializeStruct through getFieldList; each later
        // assignment overwrites its own slot in the same array.
        this.roleId = roleId;
        this.roomId = roomId;
        this.ip = ip;
        this.port = port;
    }

    public GS2CJoinBattleBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[4];
        // Type-name strings stay until each slot is set. Reading roomId or port earlier throws
        // InvalidCastException, while ip returns the type-name text.
        fieldList[0] = "long";
        fieldList[1] = "int";
        fieldList[2] = "string";
        fieldList[3] = "int";
    }


    public object[] getFieldList
    {
        get
        {
            if (fieldList == null)
            {
                InitializeStruct();
            }
            return fieldList;
        }
    }
    
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        // No slot is a list, so every index returns null.
        switch (propIdx) {
        
        }
        return null;
    }
    
    

    public long roleId
    {
        get
        {
            return (long)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public int roomId
    {
        get
        {
            return (int)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }

    public string ip
    {
        get
        {
            return (string)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }

    public int port
    {
        get
        {
            return (int)fieldList[3];
        }
        set
        {
            getFieldList[3] = value;
        }
    }
}
