/// <summary>
/// Each class here pairs a fixed integer message id with a positional object array that holds the
/// message's fields. InitializeStruct sizes the array to the field count and fills each slot with a
/// type-name string such as "int", "string" or "long". getFieldList runs InitializeStruct the first
/// time it finds the array null. Property setters write through getFieldList, so the first
/// assignment creates the array, while getters read the array directly and cast, so a field must be
/// assigned before it is read. CreateListValueST has no cases in any class and returns null. This
/// first class carries no fields.
/// </summary>
public class C2GSAdvertisementAsk : IRemoteSender, IRemoteStruct
{
    /// <summary>
    /// Stays null after the parameterless constructor until getFieldList is read; nothing else in
    /// this class creates it.
    /// </summary>
    private object[] fieldList;
    /// <summary>
    /// Fixed per class and exposed only through msgId; no member here ever changes it.
    /// </summary>
    private int _msgId = 2501;

    public C2GSAdvertisementAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    /// <summary>
    /// Builds a zero-length array, so for a message without fields getFieldList yields an empty
    /// array, not null.
    /// </summary>
    public void InitializeStruct()
    {
        fieldList = new object[0];
    }
    public object[] getFieldList
    {
        get
        {
            // Creation is lazy: a later read finds the array already built and returns that same
            // instance, so writes made through it persist.
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    /// <summary>
    /// The switch is empty, so every propIdx, in range or not, falls through to null.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }
}

/// <summary>
/// Two string fields, sign in slot 0 and time in slot 1, under message id 2502; the slot order
/// follows the descriptor order in InitializeStruct.
/// </summary>
public class C2GSAdvertisementWatchedAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 2502;

    /// <summary>
    /// Assigning sign first makes its setter call getFieldList, which builds the two-slot array
    /// before the time setter writes slot 1.
    /// </summary>
    public C2GSAdvertisementWatchedAsk(string sign,string time)
    {
		this.sign = sign; 
		this.time = time; 
    }

    /// <summary>
    /// Leaves fieldList null, so set both properties, or at least read getFieldList, before calling
    /// either getter.
    /// </summary>
    public C2GSAdvertisementWatchedAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        // Both slots start as the descriptor "string". Reading sign after only touching
        // getFieldList therefore returns the text "string" rather than a real value, because the
        // string cast succeeds.
        fieldList = new object[2];
        fieldList[0] = "string"; 
        fieldList[1] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    /// <summary>
    /// Neither field is list-valued, so there is no nested struct to create for any index.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string sign
    {
        get
        {
           // Reads fieldList directly rather than through getFieldList, so it depends on an
           // earlier setter or getFieldList call having created the array.
           return (string)fieldList[0];
        }
        set
        {
			// Goes through getFieldList so that a set on a fresh instance creates the array first;
			// a null value is stored as it is.
			getFieldList[0] = value;
        }
    }
    
    public string time
    {
        get
        {
           return (string)fieldList[1];
        }
        set
        {
			// Uses the same write-through path as sign but targets slot 1, so the two setters can
			// run in either order.
			getFieldList[1] = value;
        }
    }
    
}

/// <summary>
/// Single long field, teamId, in slot 0 under message id 17.
/// </summary>
public class C2GSApplyTeamAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 17;

    /// <summary>
    /// The teamId setter creates the one-slot array and replaces its "long" descriptor with the
    /// boxed argument.
    /// </summary>
    public C2GSApplyTeamAsk(long teamId)
    {
		this.teamId = teamId; 
    }

    public C2GSApplyTeamAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Until teamId is set this slot holds the string "long", and unboxing that string in the
        // getter throws InvalidCastException.
        fieldList[0] = "long"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public long teamId
    {
        get
        {
           // An unbox to long succeeds only when the slot holds a boxed long, which the setter
           // provides because its value is typed long.
           return (long)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, arrowFlag, in slot 0 under message id 1009.
/// </summary>
public class C2GSArrowFlagAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 1009;

    /// <summary>
    /// Routes the argument through the property, so the array exists before the write happens.
    /// </summary>
    public C2GSArrowFlagAsk(int arrowFlag)
    {
		this.arrowFlag = arrowFlag; 
    }

    public C2GSArrowFlagAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int arrowFlag
    {
        get
        {
           // An unbox needs an exact boxed int in slot 0; the setter stores only int, but the
           // initial "int" descriptor would fail this cast.
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Fieldless message with id 6; like the first class, it exposes only its id and an empty field
/// array.
/// </summary>
public class C2GSBattleInfoAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 6;

    public C2GSBattleInfoAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        // Empty array; no property in this class could write into it.
        fieldList = new object[0];
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    /// <summary>
    /// Always null, since no field exists to be list-valued.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }
}

/// <summary>
/// Carries roomType as its only field, an int in slot 0, under message id 7.
/// </summary>
public class C2GSBeginPlayAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 7;

    /// <summary>
    /// Setting roomType through the property triggers lazy creation of the one-slot array.
    /// </summary>
    public C2GSBeginPlayAsk(int roomType)
    {
		this.roomType = roomType; 
    }

    public C2GSBeginPlayAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int roomType
    {
        get
        {
           // Valid only after roomType has been assigned; before that, slot 0 still holds the
           // "int" descriptor string.
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Four string fields in fixed slots, oldAccountId 0, accountId 1, password 2 and code 3, under
/// message id 4.
/// </summary>
public class C2GSBindRoleAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 4;

    /// <summary>
    /// Assigns in slot order. The oldAccountId setter builds the four-slot array, and each later
    /// setter finds it already present.
    /// </summary>
    public C2GSBindRoleAsk(string oldAccountId,string accountId,string password,string code)
    {
		this.oldAccountId = oldAccountId; 
		this.accountId = accountId; 
		this.password = password; 
		this.code = code; 
    }

    public C2GSBindRoleAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        // The slot indices here must stay in step with the property accessors below; inserting a
        // field means shifting every later index in both places.
        fieldList = new object[4];
        fieldList[0] = "string"; 
        fieldList[1] = "string"; 
        fieldList[2] = "string"; 
        fieldList[3] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string oldAccountId
    {
        get
        {
           // Reads slot 0 directly and needs the array to exist already.
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
    public string accountId
    {
        get
        {
           return (string)fieldList[1];
        }
        set
        {
			getFieldList[1] = value;
        }
    }
    
    public string password
    {
        get
        {
           return (string)fieldList[2];
        }
        set
        {
			// Writes slot 2; on a fresh instance this single set also creates the whole four-slot
			// array, leaving the other three slots as descriptors.
			getFieldList[2] = value;
        }
    }
    
    public string code
    {
        get
        {
           return (string)fieldList[3];
        }
        set
        {
			getFieldList[3] = value;
        }
    }
    
}

/// <summary>
/// One string field, username, in slot 0 under message id 1404.
/// </summary>
public class C2GSBindValidationAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 1404;

    public C2GSBindValidationAsk(string username)
    {
		this.username = username; 
    }

    public C2GSBindValidationAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Until username is assigned, the getter returns the literal text "string" taken from this
        // slot.
        fieldList[0] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string username
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, id, in slot 0 under message id 1301.
/// </summary>
public class C2GSBuyCoinAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 1301;

    public C2GSBuyCoinAsk(int id)
    {
		// The property write creates the array on demand, so this constructor needs no explicit
		// InitializeStruct call.
		this.id = id; 
    }

    public C2GSBuyCoinAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int id
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, equipId, under message id 300; it has the same layout as the other single-int
/// requests.
/// </summary>
public class C2GSBuyEquipAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 300;

    public C2GSBuyEquipAsk(int equipId)
    {
		this.equipId = equipId; 
    }

    public C2GSBuyEquipAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int equipId
    {
        get
        {
           // The unbox to int needs equipId to have been set first.
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, count, in slot 0 under message id 1806. Nothing here bounds count, so zero or
/// negative values are stored unchanged.
/// </summary>
public class C2GSBuyFlowerAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 1806;

    public C2GSBuyFlowerAsk(int count)
    {
		this.count = count; 
    }

    public C2GSBuyFlowerAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int count
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Two int fields, id in slot 0 and num in slot 1, under message id 2302.
/// </summary>
public class C2GSBuyItemShopAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 2302;

    /// <summary>
    /// For arguments (5, 3), the id setter builds [\"int\", \"int\"], then the two writes leave
    /// fieldList as boxed [5, 3].
    /// </summary>
    public C2GSBuyItemShopAsk(int id,int num)
    {
		this.id = id; 
		this.num = num; 
    }

    public C2GSBuyItemShopAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[2];
        fieldList[0] = "int"; 
        fieldList[1] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int id
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
    public int num
    {
        get
        {
           // Reads slot 1 only; a set of id alone leaves this slot as the "int" descriptor, so
           // this getter would fail.
           return (int)fieldList[1];
        }
        set
        {
			getFieldList[1] = value;
        }
    }
    
}

/// <summary>
/// One int field, state, under message id 1303.
/// </summary>
public class C2GSBuyMagicBoxAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 1303;

    public C2GSBuyMagicBoxAsk(int state)
    {
		this.state = state; 
    }

    public C2GSBuyMagicBoxAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int state
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, picId, in slot 0 under message id 301.
/// </summary>
public class C2GSBuyPicAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 301;

    public C2GSBuyPicAsk(int picId)
    {
		this.picId = picId; 
    }

    public C2GSBuyPicAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int picId
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Fieldless message with id 1202; it has only a parameterless constructor because there is nothing
/// to fill.
/// </summary>
public class C2GSBuyPowerAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 1202;

    public C2GSBuyPowerAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        // Zero-length array; getFieldList returns it empty rather than null.
        fieldList = new object[0];
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }
}

/// <summary>
/// One string field, content, under message id 1602. No length or null check is made before it is
/// stored.
/// </summary>
public class C2GSBuyRadioAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 1602;

    public C2GSBuyRadioAsk(string content)
    {
		this.content = content; 
    }

    public C2GSBuyRadioAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string content
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, sporeId, under message id 2103.
/// </summary>
public class C2GSBuySporeAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 2103;

    public C2GSBuySporeAsk(int sporeId)
    {
		this.sporeId = sporeId; 
    }

    public C2GSBuySporeAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int sporeId
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, tailId, under message id 825.
/// </summary>
public class C2GSBuyTailAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 825;

    public C2GSBuyTailAsk(int tailId)
    {
		this.tailId = tailId; 
    }

    public C2GSBuyTailAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int tailId
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, id, under message id 803.
/// </summary>
public class C2GSBuyTeamShopAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 803;

    public C2GSBuyTeamShopAsk(int id)
    {
		this.id = id; 
    }

    public C2GSBuyTeamShopAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int id
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// It has the same single-long layout as C2GSApplyTeamAsk, but under message id 22.
/// </summary>
public class C2GSCancelApplyTeamAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 22;

    public C2GSCancelApplyTeamAsk(long teamId)
    {
		this.teamId = teamId; 
    }

    public C2GSCancelApplyTeamAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "long"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public long teamId
    {
        get
        {
           // The unbox requires a boxed long; this holds once the constructor or setter has run.
           return (long)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Fieldless message with id 106.
/// </summary>
public class C2GSCastSkillAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 106;

    public C2GSCastSkillAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[0];
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }
}

/// <summary>
/// diyPicId is a string here, in slot 0 under message id 38, while C2GSChangeDiyPicIdAsk stores a
/// field of the same name as an int.
/// </summary>
public class C2GSChangeCosDiyPicIdAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 38;

    public C2GSChangeCosDiyPicIdAsk(string diyPicId)
    {
		this.diyPicId = diyPicId; 
    }

    public C2GSChangeCosDiyPicIdAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string diyPicId
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Fieldless message with id 2205.
/// </summary>
public class C2GSChangeDiyBallAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 2205;

    public C2GSChangeDiyBallAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[0];
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }
}

/// <summary>
/// diyPicId is stored as an int in slot 0 under message id 36.
/// </summary>
public class C2GSChangeDiyPicIdAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 36;

    public C2GSChangeDiyPicIdAsk(int diyPicId)
    {
		this.diyPicId = diyPicId; 
    }

    public C2GSChangeDiyPicIdAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int diyPicId
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, equipId, under message id 211.
/// </summary>
public class C2GSChangeEquipAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 211;

    public C2GSChangeEquipAsk(int equipId)
    {
		this.equipId = equipId; 
    }

    public C2GSChangeEquipAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int equipId
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, ipState, under message id 400.
/// </summary>
public class C2GSChangeIpStateAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 400;

    public C2GSChangeIpStateAsk(int ipState)
    {
		this.ipState = ipState; 
    }

    public C2GSChangeIpStateAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int ipState
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One string field, nickname, under message id 37.
/// </summary>
public class C2GSChangeNickNameAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 37;

    public C2GSChangeNickNameAsk(string nickname)
    {
		this.nickname = nickname; 
    }

    public C2GSChangeNickNameAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string nickname
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One string field, notice, under message id 805.
/// </summary>
public class C2GSChangeNoticeAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 805;

    public C2GSChangeNoticeAsk(string notice)
    {
		this.notice = notice; 
    }

    public C2GSChangeNoticeAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string notice
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Two string fields, oldPassword in slot 0 and newPassword in slot 1, under message id 16. The
/// values are stored exactly as passed.
/// </summary>
public class C2GSChangePassword : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 16;

    /// <summary>
    /// Old and new values go to distinct slots, so swapping the arguments swaps what each slot
    /// carries.
    /// </summary>
    public C2GSChangePassword(string oldPassword,string newPassword)
    {
		this.oldPassword = oldPassword; 
		this.newPassword = newPassword; 
    }

    public C2GSChangePassword()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[2];
        fieldList[0] = "string"; 
        fieldList[1] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string oldPassword
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
    public string newPassword
    {
        get
        {
           return (string)fieldList[1];
        }
        set
        {
			getFieldList[1] = value;
        }
    }
    
}

/// <summary>
/// One int field, picId, under message id 8.
/// </summary>
public class C2GSChangePicAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 8;

    public C2GSChangePicAsk(int picId)
    {
		this.picId = picId; 
    }

    public C2GSChangePicAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int picId
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, sex, under message id 35; any int is accepted unchanged.
/// </summary>
public class C2GSChangeSexAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 35;

    public C2GSChangeSexAsk(int sex)
    {
		this.sex = sex; 
    }

    public C2GSChangeSexAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int sex
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, sporeId, under message id 2102.
/// </summary>
public class C2GSChangeSporeAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 2102;

    public C2GSChangeSporeAsk(int sporeId)
    {
		this.sporeId = sporeId; 
    }

    public C2GSChangeSporeAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int sporeId
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, tailId, under message id 826.
/// </summary>
public class C2GSChangeTailAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 826;

    public C2GSChangeTailAsk(int tailId)
    {
		this.tailId = tailId; 
    }

    public C2GSChangeTailAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int tailId
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One string field, teamName, under message id 819.
/// </summary>
public class C2GSChangeTeamNameAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 819;

    public C2GSChangeTeamNameAsk(string teamName)
    {
		this.teamName = teamName; 
    }

    public C2GSChangeTeamNameAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string teamName
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Mixed fields under message id 600: content is a string in slot 0 and tunnel is an int in slot 1.
/// </summary>
public class C2GSChatAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 600;

    public C2GSChatAsk(string content,int tunnel)
    {
		this.content = content; 
		this.tunnel = tunnel; 
    }

    public C2GSChatAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[2];
        fieldList[0] = "string"; 
        // Each getter casts to its own slot's type, so swapping the indices would make the string
        // cast and the int unbox throw.
        fieldList[1] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string content
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
    public int tunnel
    {
        get
        {
           // Before tunnel is set, this unboxes the "int" descriptor string and throws
           // InvalidCastException.
           return (int)fieldList[1];
        }
        set
        {
			getFieldList[1] = value;
        }
    }
    
}

/// <summary>
/// One int field, type, under message id 601.
/// </summary>
public class C2GSChatListAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 601;

    public C2GSChatListAsk(int type)
    {
		this.type = type; 
    }

    public C2GSChatListAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int type
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// One int field, id, under message id 1104.
/// </summary>
public class C2GSComposeSkin : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 1104;

    public C2GSComposeSkin(int id)
    {
		this.id = id; 
    }

    public C2GSComposeSkin()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public int id
    {
        get
        {
           return (int)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
}

/// <summary>
/// Seven fields under message id 2: accountId, password, nickname, type, devId, platform and code,
/// in slots 0 through 6.
/// </summary>
public class C2GSCreateRoleAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
    private int _msgId = 2;

    /// <summary>
    /// Assigns the seven values in slot order; the first setter creates the seven-slot array that
    /// the other six then fill.
    /// </summary>
    public C2GSCreateRoleAsk(string accountId,string password,string nickname,int type,string devId,string platform,string code)
    {
		this.accountId = accountId; 
		this.password = password; 
		this.nickname = nickname; 
		this.type = type; 
		this.devId = devId; 
		this.platform = platform; 
		this.code = code; 
    }

    public C2GSCreateRoleAsk()
    {
    }

    public int msgId
    {
        get
        {
            return _msgId;
        }
    }
    public void InitializeStruct()
    {
        // Only slot 3, for type, is an int; all the others are strings. If only some properties
        // are set, the unset string slots read back as the text "string".
        fieldList = new object[7];
        fieldList[0] = "string"; 
        fieldList[1] = "string"; 
        fieldList[2] = "string"; 
        fieldList[3] = "int"; 
        fieldList[4] = "string"; 
        fieldList[5] = "string"; 
        fieldList[6] = "string"; 
    }
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null) { 
                InitializeStruct();
            }
            return fieldList; 
        }
    }
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
        }
        return null;
    }

    public string accountId
    {
        get
        {
           return (string)fieldList[0];
        }
        set
        {
			getFieldList[0] = value;
        }
    }
    
    public string password
    {
        get
        {
           return (string)fieldList[1];
        }
        set
        {
			getFieldList[1] = value;
        }
    }
    
    public string nickname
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
    
    public int type
    {
        get
        {
           // The unbox at slot 3 needs type to have been assigned; an unassigned slot still holds
           // the "int" descriptor.
           return (int)fieldList[3];
        }
        set
        {
			getFieldList[3] = value;
        }
    }
    
    public string devId
    {
        get
        {
           return (string)fieldList[4];
        }
        set
        {
			getFieldList[4] = value;
        }
    }
    
    public string platform
    {
        get
        {
           return (string)fieldList[5];
        }
        set
        {
			getFieldList[5] = value;
        }
    }
    
    public string code
    {
        get
        {
           // Slot 6 is the last index, and it matches the array length of 7 set in
           // InitializeStruct.
           return (string)fieldList[6];
        }
        set
        {
			getFieldList[6] = value;
        }
    }
    
}
