/*
 * Defines message classes that each pair a fixed integer id with an ordered object array holding
 * their payload values. Each class starts with a null array. The first setter call, or any read of
 * getFieldList, runs InitializeStruct. That method sizes the array and fills each slot with a type
 * tag such as "string", "int", "long" or "Array.long"; in one class it puts a fresh StEnterRoom
 * there instead. Setters then overwrite the tags with real values, and getters cast each slot
 * straight back to the property type. The argument constructors depend on this order: their first
 * assignment triggers initialization, and later ones only overwrite slots.
 */
using System.Collections.Generic;

/// <summary>
/// Three-slot layout: slot 0 is teamname, slot 1 is notice and slot 2 is type. Each property finds
/// its value only by index, so the property order, the tag order in InitializeStruct and the
/// constructor assignments must stay aligned.
/// </summary>
public class C2GSCreateTeamAsk : IRemoteSender, IRemoteStruct
{

    /// <summary>
    /// Holds the payload by position and stays null until InitializeStruct runs; getFieldList is
    /// the only member here that creates it on demand.
    /// </summary>
    private object[] fieldList;

    /// <summary>
    /// Id exposed by msgId, 14 for this class; nothing in the class writes it after construction.
    /// </summary>
    private int _msgId = 14;

    /// <summary>
    /// Example: new C2GSCreateTeamAsk("a", "b", 2). The teamname setter finds fieldList null, so
    /// getFieldList builds ["string","string","int"] and slot 0 becomes "a". The notice and type
    /// setters then overwrite slots 1 and 2, leaving ["a","b",2] with the 2 boxed.
    /// </summary>
    public C2GSCreateTeamAsk(string teamname,string notice,int type)
    {
        this.teamname = teamname;
        this.notice = notice;
        this.type = type;
    }

    /// <summary>
    /// Leaves fieldList null. A caller must set a property or read getFieldList before calling any
    /// getter; otherwise the getter indexes a null array and throws NullReferenceException.
    /// </summary>
    public C2GSCreateTeamAsk()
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
    /// Replaces the whole array, so calling it again on a filled instance discards every set value
    /// and puts the type tags back. Because the tags are strings, they also act as placeholder
    /// values until a setter runs.
    /// </summary>
    public void InitializeStruct()
    {
        fieldList=new object[3];

        fieldList[0]="string";
        fieldList[1]="string";
        fieldList[2]="int";
    }

    public object[] getFieldList
    {
        get
        {
            // Lazy initialization: InitializeStruct runs only while fieldList is null, and later
            // reads return the same array. A caller writing into the returned array therefore
            // changes the properties directly.
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    /// <summary>
    /// No index has its own case, so every propIdx, including negative or out-of-range ones, yields
    /// null.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public string teamname
    {
        // Reads the slot without going through getFieldList. If only getFieldList has run, slot 0
        // still holds the tag "string", and this getter returns that tag as though it were the
        // name.
        get {return (string)fieldList[0];}
        set {getFieldList[0] = value;}
    }

    public string notice
    {
        get {return (string)fieldList[1];}
        set {getFieldList[1] = value;}
    }

    public int type
    {
        // Unboxes slot 2. While the slot still holds the tag "int", the cast throws
        // InvalidCastException, so type must be set before it is read.
        get {return (int)fieldList[2];}
        // The int is boxed into the object slot, so the getter's (int) unbox matches its type
        // exactly.
        set {getFieldList[2] = value;}
    }
}

/// <summary>
/// Single long slot under id 215.
/// </summary>
public class C2GSDeletMessageAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 215;

    /// <summary>
    /// This one assignment both creates the one-slot array ["long"] and replaces the tag with the
    /// boxed messageId.
    /// </summary>
    public C2GSDeletMessageAsk(long messageId)
    {
        this.messageId = messageId;
    }

    public C2GSDeletMessageAsk()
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
        fieldList=new object[1];

        fieldList[0]="long";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public long messageId
    {
        // Unboxing needs a boxed long. The setter guarantees one, but an int written straight into
        // getFieldList[0] would make this cast throw InvalidCastException.
        get {return (long)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// One string slot under id 2203; the slot accepts null, so a null diyBallId is stored and read
/// back without error.
/// </summary>
public class C2GSDeleteDiyBallIdAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 2203;

    public C2GSDeleteDiyBallIdAsk(string diyBallId)
    {
        this.diyBallId = diyBallId;
    }

    public C2GSDeleteDiyBallIdAsk()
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
        fieldList=new object[1];

        fieldList[0]="string";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public string diyBallId
    {
        // After getFieldList has run but before any set, this returns the tag text "string" rather
        // than an id.
        get {return (string)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Same one-string layout as the class above, under id 1903.
/// </summary>
public class C2GSDeleteDiyPicIdAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1903;

    /// <summary>
    /// Assigning diyPicId is what first allocates fieldList for this instance.
    /// </summary>
    public C2GSDeleteDiyPicIdAsk(string diyPicId)
    {
        this.diyPicId = diyPicId;
    }

    public C2GSDeleteDiyPicIdAsk()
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
        fieldList=new object[1];

        fieldList[0]="string";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public string diyPicId
    {
        get {return (string)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// One list slot tagged "Array.long", under id 220.
/// </summary>
public class C2GSDeleteGuanzhuAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 220;

    /// <summary>
    /// Stores the caller's List&lt;long&gt; reference itself, so later changes the caller makes to
    /// that list show up in roleList.
    /// </summary>
    public C2GSDeleteGuanzhuAsk(List<long> roleList)
    {
        this.roleList = roleList;
    }

    public C2GSDeleteGuanzhuAsk()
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
        fieldList=new object[1];

        // The tag is a string even though the slot is meant to hold a list, so the slot's runtime
        // type changes once roleList is set.
        fieldList[0]="Array.long";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    /// <summary>
    /// Returns null for every index, including index 0, which holds the Array.long slot.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public List<long> roleList
    {
        // Casting the "Array.long" tag string to List<long> throws InvalidCastException, so
        // roleList must be assigned before it is read. An assigned null reads back as null.
        get {return (List<long>)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Same Array.long layout as the class above, under id 1704, with the list named idList.
/// </summary>
public class C2GSDeleteMailAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1704;

    /// <summary>
    /// An empty list is stored as is. Nothing here checks the list's count or its contents.
    /// </summary>
    public C2GSDeleteMailAsk(List<long> idList)
    {
        this.idList = idList;
    }

    public C2GSDeleteMailAsk()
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
        fieldList=new object[1];

        fieldList[0]="Array.long";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public List<long> idList
    {
        get {return (List<long>)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// One string slot under id 808.
/// </summary>
public class C2GSDeleteTeamPicAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 808;

    /// <summary>
    /// A single assignment creates and fills the whole one-slot payload.
    /// </summary>
    public C2GSDeleteTeamPicAsk(string teamPicId)
    {
        this.teamPicId = teamPicId;
    }

    public C2GSDeleteTeamPicAsk()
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
        fieldList=new object[1];

        fieldList[0]="string";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public string teamPicId
    {
        get {return (string)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Carries no payload: it has only a parameterless constructor and no properties, under id 1406.
/// </summary>
public class C2GSDeleteTeamValidationAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1406;

    public C2GSDeleteTeamValidationAsk()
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
        // The array has zero length but is not null, so after the first getFieldList read the null
        // check fails and the array is never rebuilt.
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    /// <summary>
    /// With no slots at all, null is the only possible result.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Two slots under id 1802: slot 0 holds a long and slot 1 holds an int.
/// </summary>
public class C2GSDianzanAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1802;

    /// <summary>
    /// Example: (7L, 1) first builds ["long","int"], then sets slot 0 to 7L, giving [7L,"int"],
    /// then sets slot 1 to 1, giving [7L,1].
    /// </summary>
    public C2GSDianzanAsk(long roleId,int state)
    {
        this.roleId = roleId;
        this.state = state;
    }

    public C2GSDianzanAsk()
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
        fieldList=new object[2];

        fieldList[0]="long";
        fieldList[1]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public long roleId
    {
        // Unboxes a long. A value set through roleId is always boxed as long, so the cast matches.
        get {return (long)fieldList[0];}
        set {getFieldList[0] = value;}
    }

    public int state
    {
        // Reads slot 1 by index. If roleId was set but state was not, the slot still holds "int"
        // and the unbox throws InvalidCastException.
        get {return (int)fieldList[1];}
        set {getFieldList[1] = value;}
    }
}

/// <summary>
/// One int slot under id 2605.
/// </summary>
public class C2GSDoubleFriendPingbiAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 2605;

    public C2GSDoubleFriendPingbiAsk(int state)
    {
        // The state setter triggers the lazy initialization and then overwrites the "int" tag.
        this.state = state;
    }

    public C2GSDoubleFriendPingbiAsk()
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
        fieldList=new object[1];

        fieldList[0]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    /// <summary>
    /// An int slot holds any int, including 0 and negative values; nothing here narrows the range.
    /// </summary>
    public int state
    {
        get {return (int)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// A string slot followed by an int slot, under id 1905.
/// </summary>
public class C2GSDownloadRecordAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1905;

    /// <summary>
    /// Example: ("f1", 2) leads to ["string","int"], then ["f1","int"], then ["f1",2]. A null
    /// filedId would be stored as null in slot 0.
    /// </summary>
    public C2GSDownloadRecordAsk(string filedId,int opt)
    {
        this.filedId = filedId;
        this.opt = opt;
    }

    public C2GSDownloadRecordAsk()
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
        fieldList=new object[2];

        fieldList[0]="string";
        fieldList[1]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public string filedId
    {
        get {return (string)fieldList[0];}
        set {getFieldList[0] = value;}
    }

    public int opt
    {
        // Valid only after opt has been assigned, because before that slot 1 holds the "int" tag.
        get {return (int)fieldList[1];}
        set {getFieldList[1] = value;}
    }
}

/// <summary>
/// Id 1001. This is the one class here whose placeholder is an object rather than a type-tag
/// string.
/// </summary>
public class C2GSEnterRoomAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1001;

    /// <summary>
    /// Assigning info replaces the default instance that InitializeStruct places in slot 0, so that
    /// default is built and then discarded during construction.
    /// </summary>
    public C2GSEnterRoomAsk(StEnterRoom info)
    {
        this.info = info;
    }

    public C2GSEnterRoomAsk()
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
        fieldList=new object[1];

        // After getFieldList has run, info returns this default StEnterRoom instead of failing its
        // cast. The parameterless constructor still leaves fieldList null until that first access.
        fieldList[0]= new StEnterRoom();
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    /// <summary>
    /// Returns null for index 0 as well, even though that slot holds a StEnterRoom value.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public StEnterRoom info
    {
        // Casts slot 0 back to StEnterRoom, which holds whenever the slot was filled by
        // InitializeStruct or by this setter.
        get {return (StEnterRoom)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// One int slot under id 1102.
/// </summary>
public class C2GSEvoLutionAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1102;

    public C2GSEvoLutionAsk(int id)
    {
        this.id = id;
    }

    public C2GSEvoLutionAsk()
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
        fieldList=new object[1];

        fieldList[0]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    /// <summary>
    /// Reading id needs a prior assignment; the constructor that takes an argument provides one.
    /// </summary>
    public int id
    {
        get {return (int)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 214 with an empty payload.
/// </summary>
public class C2GSExitGroupAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 214;

    public C2GSExitGroupAsk()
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
        // For an instance made by the parameterless constructor, fieldList stays null until
        // getFieldList is read, because this class has no setters to trigger initialization.
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// One string slot, code, under id 19.
/// </summary>
public class C2GSExitTeamAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 19;

    public C2GSExitTeamAsk(string code)
    {
        // Any string, null included, is stored unchanged in slot 0.
        this.code = code;
    }

    public C2GSExitTeamAsk()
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
        fieldList=new object[1];

        fieldList[0]="string";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public string code
    {
        get {return (string)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// One string slot, platfrom, under id 3000.
/// </summary>
public class C2GSGameInitAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 3000;

    public C2GSGameInitAsk(string platfrom)
    {
        this.platfrom = platfrom;
    }

    public C2GSGameInitAsk()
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
        fieldList=new object[1];

        fieldList[0]="string";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    /// <summary>
    /// The get and set halves of this property take different routes to the array: the getter reads
    /// fieldList directly, while the setter goes through getFieldList and so can initialize it.
    /// </summary>
    public string platfrom
    {
        get {return (string)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 701 with no payload slots.
/// </summary>
public class C2GSGetAchievementAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 701;

    public C2GSGetAchievementAsk()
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
        // Zero slots, so getFieldList yields an empty array for this message.
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// One int slot, id, under message id 702.
/// </summary>
public class C2GSGetAchievementRewardAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 702;

    /// <summary>
    /// The int argument is boxed into slot 0 when it is stored.
    /// </summary>
    public C2GSGetAchievementRewardAsk(int id)
    {
        this.id = id;
    }

    public C2GSGetAchievementRewardAsk()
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
        fieldList=new object[1];

        fieldList[0]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public int id
    {
        get {return (int)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 2503 with no payload slots.
/// </summary>
public class C2GSGetAdvertisementSignAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 2503;

    public C2GSGetAdvertisementSignAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 210 with no payload slots.
/// </summary>
public class C2GSGetAllowGroupAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 210;

    public C2GSGetAllowGroupAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 817 with no payload slots.
/// </summary>
public class C2GSGetApplyListAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 817;

    public C2GSGetApplyListAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// One long slot, id, under message id 1703.
/// </summary>
public class C2GSGetAttachmentAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1703;

    public C2GSGetAttachmentAsk(long id)
    {
        this.id = id;
    }

    public C2GSGetAttachmentAsk()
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
        fieldList=new object[1];

        fieldList[0]="long";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public long id
    {
        // A freshly initialized slot holds the tag "long", so this unbox succeeds only once id has
        // been set.
        get {return (long)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// One int slot, type, under id 602.
/// </summary>
public class C2GSGetChatCountAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 602;

    /// <summary>
    /// A single assignment both initializes the array and stores type.
    /// </summary>
    public C2GSGetChatCountAsk(int type)
    {
        this.type = type;
    }

    public C2GSGetChatCountAsk()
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
        fieldList=new object[1];

        fieldList[0]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public int type
    {
        get {return (int)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 203 with no payload slots.
/// </summary>
public class C2GSGetChourenAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 203;

    public C2GSGetChourenAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 821 with no payload slots.
/// </summary>
public class C2GSGetCreatTeamInfoAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 821;

    public C2GSGetCreatTeamInfoAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 2003 with no payload slots.
/// </summary>
public class C2GSGetDailyRankAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 2003;

    public C2GSGetDailyRankAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// One int slot, state, under id 2005.
/// </summary>
public class C2GSGetDianzanRankAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 2005;

    public C2GSGetDianzanRankAsk(int state)
    {
        this.state = state;
    }

    public C2GSGetDianzanRankAsk()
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
        fieldList=new object[1];

        fieldList[0]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public int state
    {
        get {return (int)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 2201 with no payload slots.
/// </summary>
public class C2GSGetDiyBallCosAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 2201;

    public C2GSGetDiyBallCosAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 200 with no payload slots.
/// </summary>
public class C2GSGetDoubleFriendAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 200;

    public C2GSGetDoubleFriendAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 202 with no payload slots.
/// </summary>
public class C2GSGetFansAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 202;

    public C2GSGetFansAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// One long slot, roleId, under id 1804.
/// </summary>
public class C2GSGetFlowerFromAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1804;

    public C2GSGetFlowerFromAsk(long roleId)
    {
        this.roleId = roleId;
    }

    public C2GSGetFlowerFromAsk()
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
        fieldList=new object[1];

        fieldList[0]="long";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public long roleId
    {
        // The same unboxing rule applies as in the other long slots: the slot must hold a boxed
        // long.
        get {return (long)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 201 with no payload slots.
/// </summary>
public class C2GSGetFriendAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 201;

    public C2GSGetFriendAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 1305 with no payload slots.
/// </summary>
public class C2GSGetFristRewardAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1305;

    public C2GSGetFristRewardAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// One long slot, roleId, under id 1801.
/// </summary>
public class C2GSGetGameRecordAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1801;

    public C2GSGetGameRecordAsk(long roleId)
    {
        this.roleId = roleId;
    }

    public C2GSGetGameRecordAsk()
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
        fieldList=new object[1];

        fieldList[0]="long";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public long roleId
    {
        get {return (long)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 823 with no payload slots.
/// </summary>
public class C2GSGetGuideDonateInfoAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 823;

    public C2GSGetGuideDonateInfoAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// One int slot, id, under message id 1103.
/// </summary>
public class C2GSGetHechengItemAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1103;

    public C2GSGetHechengItemAsk(int id)
    {
        this.id = id;
    }

    public C2GSGetHechengItemAsk()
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
        fieldList=new object[1];

        fieldList[0]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public int id
    {
        get {return (int)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 1101 with no payload slots.
/// </summary>
public class C2GSGetItemPackageAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1101;

    public C2GSGetItemPackageAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 1302 with no payload slots.
/// </summary>
public class C2GSGetMagicBoxAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1302;

    public C2GSGetMagicBoxAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// One long slot, id, under message id 1702.
/// </summary>
public class C2GSGetMailInfoAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1702;

    public C2GSGetMailInfoAsk(long id)
    {
        this.id = id;
    }

    public C2GSGetMailInfoAsk()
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
        fieldList=new object[1];

        fieldList[0]="long";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public long id
    {
        get {return (long)fieldList[0];}
        set {getFieldList[0] = value;}
    }
}

/// <summary>
/// Id 1701 with no payload slots.
/// </summary>
public class C2GSGetMailListAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 1701;

    public C2GSGetMailListAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Id 26 with no payload slots.
/// </summary>
public class C2GSGetMessageAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 26;

    public C2GSGetMessageAsk()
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
        fieldList=new object[0];

    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
}

/// <summary>
/// Two int slots, count then num, under id 219.
/// </summary>
public class C2GSGetNewChourenAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 219;

    /// <summary>
    /// Example: (10, 3) builds ["int","int"], then [10,"int"], then [10,3]. Both parameters are
    /// int, so swapping the arguments still compiles and puts each value in the other slot.
    /// </summary>
    public C2GSGetNewChourenAsk(int count,int num)
    {
        this.count = count;
        this.num = num;
    }

    public C2GSGetNewChourenAsk()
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
        fieldList=new object[2];

        fieldList[0]="int";
        fieldList[1]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public int count
    {
        get {return (int)fieldList[0];}
        set {getFieldList[0] = value;}
    }

    public int num
    {
        // Slot 1 is read independently of slot 0, so setting count alone leaves num unreadable.
        get {return (int)fieldList[1];}
        set {getFieldList[1] = value;}
    }
}

/// <summary>
/// Same two-int layout as the class above, under id 216.
/// </summary>
public class C2GSGetNewDoubleFriendAsk : IRemoteSender, IRemoteStruct
{

    private object[] fieldList;

    private int _msgId = 216;

    /// <summary>
    /// The assignment order fixes which slot initializes the array; count is assigned first, so its
    /// setter creates the array.
    /// </summary>
    public C2GSGetNewDoubleFriendAsk(int count,int num)
    {
        this.count = count;
        this.num = num;
    }

    public C2GSGetNewDoubleFriendAsk()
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
        fieldList=new object[2];

        fieldList[0]="int";
        fieldList[1]="int";
    }

    public object[] getFieldList
    {
        get
        {
            if(this.fieldList == null) { this.InitializeStruct(); } return this.fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx) 
    {
        switch(propIdx)
        {
        default:
            return null;
        }
    }
    
    public int count
    {
        get {return (int)fieldList[0];}
        set {getFieldList[0] = value;}
    }

    public int num
    {
        // Unboxes slot 1, which holds the tag "int" until num is assigned.
        get {return (int)fieldList[1];}
        set {getFieldList[1] = value;}
    }
}
