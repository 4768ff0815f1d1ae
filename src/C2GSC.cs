/// <summary>
/// Builds outgoing request objects, each class pairing a fixed message number with an ordered array
/// of field values. Every class keeps its values in a private object array that getFieldList
/// creates on first use through InitializeStruct, which fills each slot with a type-tag string such
/// as "long" or "string". Typed properties map one to one onto array slots: setters go through
/// getFieldList, so assigning any property first builds the array, while getters index the raw
/// field directly. The argument constructors run the setters in slot order; the parameterless ones
/// leave the array null until a setter or getFieldList is used.
/// </summary>
public class C2GSSpeakGuanzhuAsk : IRemoteSender, IRemoteStruct
{
    /// <summary>
    /// One entry per wire field, in the same order as the properties; stays null until
    /// InitializeStruct runs, which in this class only getFieldList and direct calls trigger.
    /// </summary>
    private object[] fieldList;
	/// <summary>
	/// Set once here and only read through msgId; nothing in the class changes it.
	/// </summary>
	private int _msgId = 2407;
	
    /// <summary>
    /// Assigning roleId runs its setter, which goes through getFieldList and so builds the array
    /// before writing slot 0.
    /// </summary>
    public C2GSSpeakGuanzhuAsk(long roleId)
    {
        this.roleId = roleId;
    }

    /// <summary>
    /// Leaves fieldList null, so reading roleId before any setter or getFieldList call dereferences
    /// a null array.
    /// </summary>
    public C2GSSpeakGuanzhuAsk()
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
    /// Replaces any existing array, so calling it after values are set discards them. Slot 0 starts
    /// as the tag text "long"; until roleId is assigned, its getter would try to unbox that string
    /// as a long and throw.
    /// </summary>
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "long";
    }

    /// <summary>
    /// Builds the array on first access and then returns the same instance each time, so writes
    /// made through the returned array change what the properties read.
    /// </summary>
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
    /// <summary>
    /// propIdx is a slot index; with an empty switch no slot of this message is a list, so every
    /// index, including out-of-range ones, yields null.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
	switch (propIdx)
	{
	}
	return null;
    }    

    /// <summary>
    /// Backed by slot 0; the unboxing cast holds once the setter has stored a long there.
    /// </summary>
    public long roleId
    {
        get { return (long)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
/// <summary>
/// Carries no fields, so its message number is its whole content.
/// </summary>
public class C2GSSplitAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 103;
	
    public C2GSSplitAsk()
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
        // Zero length still makes the array non-null, so the lazy check in getFieldList builds it
        // only once.
        fieldList = new object[0];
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
	switch (propIdx)
	{
	}
	return null;
    }    

}
/// <summary>
/// Three string slots in order username, password, code; reordering means changing InitializeStruct
/// and every property index together.
/// </summary>
public class C2GSSubmitPasswordAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 1403;
	
    /// <summary>
    /// Trace for ("u", "p", "c"): the username setter builds ["string", "string", "string"] and
    /// writes slot 0, giving ["u", "string", "string"]; the next two setters finish at ["u", "p",
    /// "c"].
    /// </summary>
    public C2GSSubmitPasswordAsk(string username, string password, string code)
    {
        this.username = username;
        this.password = password;
        this.code = code;
    }

    public C2GSSubmitPasswordAsk()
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
        fieldList = new object[3];
        fieldList[0] = "string";
        fieldList[1] = "string";
        fieldList[2] = "string";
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
	switch (propIdx)
	{
	}
	return null;
    }    

    public string username
    {
        get { return (string)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }
    public string password
    {
        get { return (string)fieldList[1];}
        set { this.getFieldList[1] = value;}
    }
    /// <summary>
    /// For a string slot an unset value does not throw: the getter returns the tag text "string"
    /// left by InitializeStruct.
    /// </summary>
    public string code
    {
        get { return (string)fieldList[2];}
        set { this.getFieldList[2] = value;}
    }

}
/// <summary>
/// Same layout as the password request without the password slot, so code sits at index 1 here
/// rather than 2.
/// </summary>
public class C2GSSubmitValidationAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 1402;
	
    public C2GSSubmitValidationAsk(string username, string code)
    {
        this.username = username;
        this.code = code;
    }

    public C2GSSubmitValidationAsk()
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
	    if (fieldList == null)
	    {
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
        get { return (string)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }
    public string code
    {
        get { return (string)fieldList[1];}
        set { this.getFieldList[1] = value;}
    }

}
/// <summary>
/// One string slot for teamPicId, filled by the one-argument constructor.
/// </summary>
public class C2GSTeamPicUploadSuccess : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 807;
	
    public C2GSTeamPicUploadSuccess(string teamPicId)
    {
        this.teamPicId = teamPicId;
    }

    public C2GSTeamPicUploadSuccess()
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
	    if (fieldList == null)
	    {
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

    public string teamPicId
    {
        get { return (string)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
public class C2GSTransferTeamLeaderAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 829;
	
    public C2GSTransferTeamLeaderAsk(long roleId, string code)
    {
        this.roleId = roleId;
        this.code = code;
    }

    public C2GSTransferTeamLeaderAsk()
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
        // Tags follow property order: slot 0 is "long" for roleId, slot 1 is "string" for code.
        fieldList = new object[2];
        fieldList[0] = "long";
        fieldList[1] = "string";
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
	switch (propIdx)
	{
	}
	return null;
    }    

    public long roleId
    {
        get { return (long)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }
    public string code
    {
        get { return (string)fieldList[1];}
        set { this.getFieldList[1] = value;}
    }

}
public class C2GSUploadDiyBallSuccess : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 2202;
	
    public C2GSUploadDiyBallSuccess(string fileId)
    {
        this.fileId = fileId;
    }

    public C2GSUploadDiyBallSuccess()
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
	    if (fieldList == null)
	    {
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

    public string fileId
    {
        get { return (string)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
/// <summary>
/// Same single string layout as C2GSUploadDiyBallSuccess; only the message number differs.
/// </summary>
public class C2GSUploadSuccess : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 1902;
	
    public C2GSUploadSuccess(string fileId)
    {
        this.fileId = fileId;
    }

    public C2GSUploadSuccess()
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
	    if (fieldList == null)
	    {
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

    public string fileId
    {
        get { return (string)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
/// <summary>
/// Field-less like C2GSSplitAsk; getFieldList returns an empty array.
/// </summary>
public class C2GSVHModeReward : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 1200;
	
    public C2GSVHModeReward()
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
	    if (fieldList == null)
	    {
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
public class C2GSVersionAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 3001;
	
    /// <summary>
    /// The int argument is boxed into slot 0 by the setter, which the (int) cast in the getter then
    /// unboxes.
    /// </summary>
    public C2GSVersionAsk(int version)
    {
        this.version = version;
    }

    public C2GSVersionAsk()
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
	    if (fieldList == null)
	    {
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

    public int version
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
public class C2GSVoteResultAsk : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 2603;
	
    public C2GSVoteResultAsk(int index, long id)
    {
        this.index = index;
        this.id = id;
    }

    public C2GSVoteResultAsk()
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
        // Slot 0 is the int index and slot 1 the long id; the constructor sets them in that order.
        fieldList = new object[2];
        fieldList[0] = "int";
        fieldList[1] = "long";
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
	switch (propIdx)
	{
	}
	return null;
    }    

    public int index
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }
    public long id
    {
        get { return (long)fieldList[1];}
        set { this.getFieldList[1] = value;}
    }

}
/// <summary>
/// Same single long slot layout as C2GSSpeakGuanzhuAsk, under a different message number.
/// </summary>
public class C2GSWatchGame : IRemoteSender, IRemoteStruct
{
    private object[] fieldList;
	private int _msgId = 1006;
	
    public C2GSWatchGame(long roleId)
    {
        this.roleId = roleId;
    }

    public C2GSWatchGame()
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
	    if (fieldList == null)
	    {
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

    public long roleId
    {
        get { return (long)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
