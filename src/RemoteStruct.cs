/*
 * Defines records that keep their field values in one object array, one slot per field, in the
 * order InitializeStruct lays out. InitializeStruct fills each slot with a type tag such as "int",
 * "long", "short" or "string", and getFieldList creates that array on first read. Every setter
 * writes through getFieldList, so the first assignment builds the array and then replaces one tag
 * with a boxed value. Getters read the private array directly and cast, so the slot must already
 * hold exactly that type. Full constructors set every slot, while parameterless ones leave the
 * array null.
 */
using System;
using SoyEngine;
using UnityEngine;
/// <summary>
/// Chat line record with eight slots. In order they hold two strings, an int, a string, an int, a
/// long and two ints, matching both the tags and the constructor parameters.
/// </summary>
public class StChat : IRemoteStruct
{
    /// <summary>
    /// Either null, or the eight slots. Each slot starts as a tag string and becomes the field's
    /// boxed value once its setter runs. getFieldList returns this same array, not a copy, so
    /// writes through it change the properties.
    /// </summary>
    private object[] fieldList;

    public StChat() { }

    /// <summary>
    /// Each assignment goes through a setter. The first one creates the array via getFieldList and
    /// InitializeStruct, and the rest overwrite their slots, so after the constructor returns no
    /// slot holds a tag. A null content or speaker is stored as null, and the getter then returns
    /// null because a null reference casts to string.
    /// </summary>
    public StChat(string content,
    string speaker,
    int tunnel,
    string time,
    int picId,
    Int64 roleId,
    int sex,
    int isMine)
    { 
        this.content = content;
        this.speaker = speaker;
        this.tunnel = tunnel;
        this.time = time;
        this.picId = picId;
        this.roleId = roleId;
        this.sex = sex;
        this.isMine = isMine;
    }

    /// <summary>
    /// Public and unguarded: calling it again replaces the array with fresh tags and drops every
    /// value already set. For example, set tunnel to 3 and then call this; reading tunnel now
    /// throws InvalidCastException because slot 2 holds the string "int".
    /// </summary>
    public void InitializeStruct()
    {
        fieldList = new object[8];
        fieldList[0] = "string";
        fieldList[1] = "string";
        fieldList[2] = "int";
        fieldList[3] = "string";
        fieldList[4] = "int";
        fieldList[5] = "long";
        fieldList[6] = "int";
        fieldList[7] = "int";
    }
    /// <summary>
    /// Creates the tagged array the first time it is read, then returns that same instance every
    /// time after. Setters rely on this to avoid writing into a null array.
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
    /// The switch has no cases, so any propIdx, valid or not, yields null. None of this record's
    /// fields is a nested struct.
    /// </summary>
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

    
    /// <summary>
    /// The getter skips the lazy check. On an instance from the parameterless constructor it throws
    /// NullReferenceException until a setter or getFieldList has created the array. If only the
    /// array exists, content returns the tag text "string" rather than a chat value.
    /// </summary>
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
    public string speaker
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
    /// <summary>
    /// The unboxing cast needs a boxed int in slot 2. The untouched tag "int", or a boxed long in
    /// that slot, throws InvalidCastException.
    /// </summary>
    public int tunnel
    {
        get
        {
            return (int)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
    public string time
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
    public int picId
    {
        get
        {
            return (int)fieldList[4];
        }
        set
        {
            getFieldList[4] = value;
        }
    }
    /// <summary>
    /// Slot 5 is tagged "long", the C# alias of Int64, so the setter's boxed Int64 and this cast
    /// agree. A boxed int stored here through getFieldList would make this getter throw.
    /// </summary>
    public Int64 roleId
    {
        get
        {
            return (Int64)fieldList[5];
        }
        set
        {
            getFieldList[5] = value;
        }
    }
    public int sex
    {
        get
        {
            return (int)fieldList[6];
        }
        set
        {
            getFieldList[6] = value;
        }
    }
    public int isMine
    {
        get
        {
            return (int)fieldList[7];
        }
        set
        {
            getFieldList[7] = value;
        }
    }
}

/// <summary>
/// Three-slot record of Int16 values, so each property accepts only -32768 to 32767. A caller
/// holding an int must narrow it, and an unchecked cast such as (short)40000 stores -25536.
/// </summary>
public class StBullet : IRemoteStruct
{
    private object[] fieldList;

    public StBullet() { }

    /// <summary>
    /// Setting id first builds the tag array through getFieldList, then x and y overwrite slots 1
    /// and 2. The order of these lines does not matter, since each setter writes its own fixed
    /// slot.
    /// </summary>
    public StBullet(Int16 id,
    Int16 x,
    Int16 y)
    { 
        this.id = id;
        this.x = x;
        this.y = y;
    }

    public void InitializeStruct()
    {
        fieldList = new object[3];
        fieldList[0] = "short";
        fieldList[1] = "short";
        fieldList[2] = "short";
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
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

    
    /// <summary>
    /// Reading id before the array exists throws NullReferenceException. After a getFieldList read
    /// alone, it throws InvalidCastException, since the "short" tag is a string, not a boxed Int16.
    /// </summary>
    public Int16 id
    {
        get
        {
            return (Int16)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
    public Int16 x
    {
        get
        {
            return (Int16)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
    public Int16 y
    {
        get
        {
            return (Int16)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
}

/// <summary>
/// Same layout as StBullet with an icon slot inserted after id, which moves x to slot 2 and y to
/// slot 3. The two records' arrays are therefore not interchangeable by index.
/// </summary>
public class StBulletNew : IRemoteStruct
{
    private object[] fieldList;

    public StBulletNew() { }

    public StBulletNew(Int16 id,
    Int16 icon,
    Int16 x,
    Int16 y)
    { 
        this.id = id;
        this.icon = icon;
        this.x = x;
        this.y = y;
    }

    public void InitializeStruct()
    {
        // The length of four equals the highest slot index the properties use, plus one. Adding a
        // field means growing this size, adding its tag, and giving the new property the next
        // index.
        fieldList = new object[4];
        fieldList[0] = "short";
        fieldList[1] = "short";
        fieldList[2] = "short";
        fieldList[3] = "short";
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
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

    
    public Int16 id
    {
        get
        {
            return (Int16)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
    public Int16 icon
    {
        get
        {
            return (Int16)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
    public Int16 x
    {
        get
        {
            return (Int16)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
    public Int16 y
    {
        get
        {
            return (Int16)fieldList[3];
        }
        set
        {
            getFieldList[3] = value;
        }
    }
}

/// <summary>
/// Pairs an Int64 roleId in slot 0 with an Int16 angle in slot 1. The tags "long" and "short" name
/// exactly those types.
/// </summary>
public class StAngle : IRemoteStruct
{
    private object[] fieldList;

    public StAngle() { }

    public StAngle(Int64 roleId,
    Int16 angle)
    { 
        this.roleId = roleId;
        this.angle = angle;
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
        fieldList[0] = "long";
        fieldList[1] = "short";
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
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

    
    public Int64 roleId
    {
        get
        {
            return (Int64)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
    /// <summary>
    /// Int16, so it holds -32768 to 32767. An int value must be narrowed by the caller before
    /// assignment.
    /// </summary>
    public Int16 angle
    {
        get
        {
            return (Int16)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
}

/// <summary>
/// Five slots: nickname as a string, then four int fields in constructor order.
/// </summary>
public class StBattleInfo : IRemoteStruct
{
    private object[] fieldList;

    public StBattleInfo() { }

    public StBattleInfo(string nickname,
    int battlestyle,
    int rank,
    int weightMax,
    int killPlayerNum)
    { 
        this.nickname = nickname;
        this.battlestyle = battlestyle;
        this.rank = rank;
        this.weightMax = weightMax;
        this.killPlayerNum = killPlayerNum;
    }

    public void InitializeStruct()
    {
        fieldList = new object[5];
        fieldList[0] = "string";
        fieldList[1] = "int";
        fieldList[2] = "int";
        fieldList[3] = "int";
        fieldList[4] = "int";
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
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

    
    /// <summary>
    /// The (string) cast accepts null, so a nickname passed as null to the constructor reads back
    /// as null rather than throwing.
    /// </summary>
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
    public int battlestyle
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
    public int rank
    {
        get
        {
            return (int)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
    public int weightMax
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
    public int killPlayerNum
    {
        get
        {
            return (int)fieldList[4];
        }
        set
        {
            getFieldList[4] = value;
        }
    }
}

/// <summary>
/// Eight slots mixing int, long and string. exp and coin are Int64 and unbox only from a boxed
/// Int64, so their slots must be set through their own setters or with long values.
/// </summary>
public class StBattleEndInfo : IRemoteStruct
{
    private object[] fieldList;

    public StBattleEndInfo() { }

    public StBattleEndInfo(int rank,
    Int64 roleId,
    string nickname,
    int weightMax,
    int eat,
    Int64 exp,
    Int64 coin,
    int picId)
    { 
        // Assigning rank first creates the eight tag slots, and each later line overwrites one. A
        // caller who skips this constructor must set every property before reading any.
        this.rank = rank;
        this.roleId = roleId;
        this.nickname = nickname;
        this.weightMax = weightMax;
        this.eat = eat;
        this.exp = exp;
        this.coin = coin;
        this.picId = picId;
    }

    public void InitializeStruct()
    {
        fieldList = new object[8];
        fieldList[0] = "int";
        fieldList[1] = "long";
        fieldList[2] = "string";
        fieldList[3] = "int";
        fieldList[4] = "int";
        fieldList[5] = "long";
        fieldList[6] = "long";
        fieldList[7] = "int";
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
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

    
    public int rank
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
    public Int64 roleId
    {
        get
        {
            return (Int64)fieldList[1];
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
    public int weightMax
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
    public int eat
    {
        get
        {
            return (int)fieldList[4];
        }
        set
        {
            getFieldList[4] = value;
        }
    }
    public Int64 exp
    {
        get
        {
            return (Int64)fieldList[5];
        }
        set
        {
            getFieldList[5] = value;
        }
    }
    public Int64 coin
    {
        get
        {
            return (Int64)fieldList[6];
        }
        set
        {
            getFieldList[6] = value;
        }
    }
    public int picId
    {
        get
        {
            return (int)fieldList[7];
        }
        set
        {
            getFieldList[7] = value;
        }
    }
}

/// <summary>
/// Eight slots, with two strings, nickname and cosDiyPic, in slots 2 and 6. The other slots hold
/// five ints and roleId, a long in slot 1.
/// </summary>
public class StAllow : IRemoteStruct
{
    private object[] fieldList;

    public StAllow() { }

    public StAllow(int lv,
    Int64 roleId,
    string nickname,
    int social,
    int picId,
    int state,
    string cosDiyPic,
    int friendState)
    { 
        this.lv = lv;
        this.roleId = roleId;
        this.nickname = nickname;
        this.social = social;
        this.picId = picId;
        this.state = state;
        this.cosDiyPic = cosDiyPic;
        this.friendState = friendState;
    }

    public void InitializeStruct()
    {
        fieldList = new object[8];
        fieldList[0] = "int";
        fieldList[1] = "long";
        fieldList[2] = "string";
        fieldList[3] = "int";
        fieldList[4] = "int";
        fieldList[5] = "int";
        fieldList[6] = "string";
        fieldList[7] = "int";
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
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

    
    public int lv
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
    public Int64 roleId
    {
        get
        {
            return (Int64)fieldList[1];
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
    public int social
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
    public int picId
    {
        get
        {
            return (int)fieldList[4];
        }
        set
        {
            getFieldList[4] = value;
        }
    }
    public int state
    {
        get
        {
            return (int)fieldList[5];
        }
        set
        {
            getFieldList[5] = value;
        }
    }
    /// <summary>
    /// String slot, so once the array exists but before this setter runs, the getter returns the
    /// tag text "string" instead of failing.
    /// </summary>
    public string cosDiyPic
    {
        get
        {
            return (string)fieldList[6];
        }
        set
        {
            getFieldList[6] = value;
        }
    }
    public int friendState
    {
        get
        {
            return (int)fieldList[7];
        }
        set
        {
            getFieldList[7] = value;
        }
    }
}

/// <summary>
/// Same eight-slot shape, ordered roleId, nickname, diyPicId, cosDiyPicId, then four ints. diyPicId
/// is an int while cosDiyPicId is a string, so the two cannot be swapped.
/// </summary>
public class StApplyInfo : IRemoteStruct
{
    private object[] fieldList;

    public StApplyInfo() { }

    public StApplyInfo(Int64 roleId,
    string nickname,
    int diyPicId,
    string cosDiyPicId,
    int score,
    int title,
    int sex,
    int lv)
    { 
        this.roleId = roleId;
        this.nickname = nickname;
        this.diyPicId = diyPicId;
        this.cosDiyPicId = cosDiyPicId;
        this.score = score;
        this.title = title;
        this.sex = sex;
        this.lv = lv;
    }

    public void InitializeStruct()
    {
        fieldList = new object[8];
        fieldList[0] = "long";
        fieldList[1] = "string";
        fieldList[2] = "int";
        fieldList[3] = "string";
        fieldList[4] = "int";
        fieldList[5] = "int";
        fieldList[6] = "int";
        fieldList[7] = "int";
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
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

    
    public Int64 roleId
    {
        get
        {
            return (Int64)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
    public string nickname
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
    public int diyPicId
    {
        get
        {
            return (int)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
    public string cosDiyPicId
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
    public int score
    {
        get
        {
            return (int)fieldList[4];
        }
        set
        {
            getFieldList[4] = value;
        }
    }
    public int title
    {
        get
        {
            return (int)fieldList[5];
        }
        set
        {
            getFieldList[5] = value;
        }
    }
    public int sex
    {
        get
        {
            return (int)fieldList[6];
        }
        set
        {
            getFieldList[6] = value;
        }
    }
    public int lv
    {
        get
        {
            return (int)fieldList[7];
        }
        set
        {
            getFieldList[7] = value;
        }
    }
}

/// <summary>
/// Three int slots. A fresh array holds the tag "int" in each, so reading id, num or state before
/// assigning it throws InvalidCastException.
/// </summary>
public class StAchievementInfo : IRemoteStruct
{
    private object[] fieldList;

    public StAchievementInfo() { }

    public StAchievementInfo(int id,
    int num,
    int state)
    { 
        this.id = id;
        this.num = num;
        this.state = state;
    }

    public void InitializeStruct()
    {
        fieldList = new object[3];
        fieldList[0] = "int";
        fieldList[1] = "int";
        fieldList[2] = "int";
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
    public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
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
            return (int)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
    public int state
    {
        get
        {
            return (int)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
}

/// <summary>
/// Four Int16 slots: id, x, y and radius, in that order. radius, like x and y, is limited to the
/// Int16 range.
/// </summary>
public class StChangeBall : IRemoteStruct
{
	private object[] fieldList;

    public StChangeBall() { }

    public StChangeBall(Int16 id,
    Int16 x,
    Int16 y,
    Int16 radius)
    { 
        this.id = id;
        this.x = x;
        this.y = y;
        this.radius = radius;
    }

    /// <summary>
    /// Rebuilds the array of four "short" tags. As in the other records, calling it after values
    /// are set discards them.
    /// </summary>
    public void InitializeStruct()
        {
            fieldList = new object[4];
            fieldList[0] = "short";
            fieldList[1] = "short";
            fieldList[2] = "short";
            fieldList[3] = "short";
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
        public SoyEngine.IRemoteStruct CreateListValueST(int propIdx)
        {

            switch (propIdx)
            {
            }
            return null;
        }

        
        public Int16 id
            {
                get
                {
                    return (Int16)fieldList[0];
                }
                set
                {
                    getFieldList[0] = value;
                }
            }
        public Int16 x
            {
                get
                {
                    return (Int16)fieldList[1];
                }
                set
                {
                    getFieldList[1] = value;
                }
            }
        public Int16 y
            {
                get
                {
                    return (Int16)fieldList[2];
                }
                set
                {
                    getFieldList[2] = value;
                }
            }
        /// <summary>
        /// Slot 3 is the last slot, and the constructor's final assignment fills it, so a fully
        /// constructed instance reads back its radius unchanged.
        /// </summary>
        public Int16 radius
            {
                get
                {
                    return (Int16)fieldList[3];
                }
                set
                {
                    getFieldList[3] = value;
                }
            }
}
