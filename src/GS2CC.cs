/*
 * Defines incoming reply structures that share the request classes' slot-array layout but
 * implement only IRemoteStruct and carry no message number. Each keeps an object array that
 * getFieldList builds lazily through InitializeStruct: scalar slots start as a type-tag string,
 * list slots as an empty typed list, and a nested structure slot as a fresh instance.
 * CreateListValueST returns a new element only for an index that holds a list, and null otherwise.
 * Setters reach the array through getFieldList while getters read it directly, so a
 * default-constructed object must be initialised before any property is read.
 */
using System.Collections.Generic;
/// <summary>
/// One int slot for state; the argument constructor fills it through the setter, which builds the
/// array first.
/// </summary>
public class GS2CAcceptGroupBack : IRemoteStruct
{
    /// <summary>
    /// Null until getFieldList or a setter runs; every getter below assumes it already exists.
    /// </summary>
    private object[] fieldList;
	
    public GS2CAcceptGroupBack(int state)
    {
        this.state = state;
    }

    /// <summary>
    /// Leaves the array unbuilt; assign state or read getFieldList before reading state.
    /// </summary>
    public GS2CAcceptGroupBack()
    {
    }

    /// <summary>
    /// Rebuilding resets slot 0 to the tag text "int", discarding any state already stored.
    /// </summary>
    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "int";
    }

    /// <summary>
    /// Builds the array once and then returns that same instance, so writes made through the
    /// returned array show up in the properties.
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
    /// No slot here holds a list, so the empty switch sends every propIdx to null.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
	switch (propIdx)
	{
	}
	return null;
    }    


    /// <summary>
    /// On a fresh default-constructed instance this getter throws, since only the setter path goes
    /// through the lazy initialisation in getFieldList.
    /// </summary>
    public int state
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
/// <summary>
/// Three int slots in order count, maxCount, reward; the property indices below must stay in step
/// with that order.
/// </summary>
public class GS2CAdvertisementBack : IRemoteStruct
{
    private object[] fieldList;
	
    /// <summary>
    /// Trace for (2, 5, 10): the count setter builds ["int", "int", "int"] and stores 2 in slot 0,
    /// then slots 1 and 2 receive 5 and 10, replacing every tag.
    /// </summary>
    public GS2CAdvertisementBack(int count, int maxCount, int reward)
    {
        this.count = count;
        this.maxCount = maxCount;
        this.reward = reward;
    }

    public GS2CAdvertisementBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[3];
        fieldList[0] = "int";
        fieldList[1] = "int";
        fieldList[2] = "int";
    }

    /// <summary>
    /// Callers that fill slots directly through this array must store boxed ints at 0 to 2, or the
    /// typed getters' casts fail.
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
    public IRemoteStruct CreateListValueST(int propIdx)
    {
	switch (propIdx)
	{
	}
	return null;
    }    

    public int count
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }
    public int maxCount
    {
        get { return (int)fieldList[1];}
        set { this.getFieldList[1] = value;}
    }
    public int reward
    {
        // Before reward is assigned slot 2 still holds the string "int", so this unboxing cast
        // would throw.
        get { return (int)fieldList[2];}
        set { this.getFieldList[2] = value;}
    }

}
/// <summary>
/// One int slot, count, at index 0.
/// </summary>
public class GS2CAdvertisementWatchedBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CAdvertisementWatchedBack(int count)
    {
        this.count = count;
    }

    public GS2CAdvertisementWatchedBack()
    {
    }

    /// <summary>
    /// Slot 0 starts as the tag text "int" and stays so until count is assigned.
    /// </summary>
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

    public int count
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
/// <summary>
/// No payload: the array is empty and CreateListValueST returns null for any index.
/// </summary>
public class GS2CApplyTeamBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CApplyTeamBack()
    {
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
/// <summary>
/// Empty like GS2CApplyTeamBack; it has no properties to read or set.
/// </summary>
public class GS2CArrowFlagBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CArrowFlagBack()
    {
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
/// <summary>
/// Wraps one list of StBattleInfo, the first structure in this file whose slot is a list rather
/// than a scalar.
/// </summary>
public class GS2CBattleInfoBack : IRemoteStruct
{
    private object[] fieldList;
	
    /// <summary>
    /// Stores the caller's list object itself in slot 0, so later changes to that list show through
    /// battleInfo; passing null leaves slot 0 null.
    /// </summary>
    public GS2CBattleInfoBack(List<StBattleInfo> battleInfo)
    {
        this.battleInfo = battleInfo;
    }

    /// <summary>
    /// Without an argument, the list exists only once getFieldList or the setter has run; reading
    /// battleInfo earlier hits a null array.
    /// </summary>
    public GS2CBattleInfoBack()
    {
    }

    public void InitializeStruct()
    {
        // The slot starts as an empty List<StBattleInfo> instead of a tag, so battleInfo is
        // non-null right after initialisation and can be added to in place.
        fieldList = new object[1];
        fieldList[0] = (List<StBattleInfo>)new List<StBattleInfo>();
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
    /// <summary>
    /// Index 0 is the only list slot, so only it gets a new StBattleInfo to serve as a blank list
    /// element; any other index yields null.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
	switch (propIdx)
	{
	case 0:
	    return new StBattleInfo();
	}
	return null;
    }    

    /// <summary>
    /// The getter casts slot 0 back to List&lt;StBattleInfo&gt;; a different list type placed there
    /// through getFieldList would make the cast throw.
    /// </summary>
    public List<StBattleInfo> battleInfo
    {
        get { return (List<StBattleInfo>)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
/// <summary>
/// Two string slots: teamId at 0 and nickname at 1.
/// </summary>
public class GS2CBeInvite : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBeInvite(string teamId, string nickname)
    {
        this.teamId = teamId;
        this.nickname = nickname;
    }

    public GS2CBeInvite()
    {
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
    /// <summary>
    /// Both slots are strings, so no index returns an element.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
	switch (propIdx)
	{
	}
	return null;
    }    

    public string teamId
    {
        get { return (string)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }
    public string nickname
    {
        get { return (string)fieldList[1];}
        set { this.getFieldList[1] = value;}
    }

}
/// <summary>
/// The widest structure here, eleven slots mixing long, string and int values.
/// </summary>
public class GS2CBeginPlayBack : IRemoteStruct
{
    private object[] fieldList;
	
    /// <summary>
    /// Arguments are assigned in slot order; the roleId setter triggers array creation and each
    /// later setter overwrites its own tag, so all eleven slots hold real values when the
    /// constructor returns.
    /// </summary>
    public GS2CBeginPlayBack(long roleId, string nickname, long endTime, int skillCD, int bord_x, int bord_y, int screenLength, int roomType, int teamId, string voiceIp, int voicePort)
    {
        this.roleId = roleId;
        this.nickname = nickname;
        this.endTime = endTime;
        this.skillCD = skillCD;
        this.bord_x = bord_x;
        this.bord_y = bord_y;
        this.screenLength = screenLength;
        this.roomType = roomType;
        this.teamId = teamId;
        this.voiceIp = voiceIp;
        this.voicePort = voicePort;
    }

    /// <summary>
    /// Leaves all eleven slots unbuilt until getFieldList or a setter runs.
    /// </summary>
    public GS2CBeginPlayBack()
    {
    }

    public void InitializeStruct()
    {
        // Index map: 0 roleId and 2 endTime are long; 1 nickname and 9 voiceIp are string; 3
        // skillCD, 4 bord_x, 5 bord_y, 6 screenLength, 7 roomType, 8 teamId and 10 voicePort are
        // int.
        fieldList = new object[11];
        fieldList[0] = "long";
        fieldList[1] = "string";
        fieldList[2] = "long";
        fieldList[3] = "int";
        fieldList[4] = "int";
        fieldList[5] = "int";
        fieldList[6] = "int";
        fieldList[7] = "int";
        fieldList[8] = "int";
        fieldList[9] = "string";
        fieldList[10] = "int";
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
    /// <summary>
    /// None of the eleven slots is a list, so no index has an element factory.
    /// </summary>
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
    public string nickname
    {
        get { return (string)fieldList[1];}
        set { this.getFieldList[1] = value;}
    }
    /// <summary>
    /// endTime uses slot 2 as a long; unlike the int slots its cast needs a boxed long, so an int
    /// stored there directly would not unbox.
    /// </summary>
    public long endTime
    {
        get { return (long)fieldList[2];}
        set { this.getFieldList[2] = value;}
    }
    public int skillCD
    {
        get { return (int)fieldList[3];}
        set { this.getFieldList[3] = value;}
    }
    public int bord_x
    {
        get { return (int)fieldList[4];}
        set { this.getFieldList[4] = value;}
    }
    public int bord_y
    {
        get { return (int)fieldList[5];}
        set { this.getFieldList[5] = value;}
    }
    public int screenLength
    {
        get { return (int)fieldList[6];}
        set { this.getFieldList[6] = value;}
    }
    public int roomType
    {
        get { return (int)fieldList[7];}
        set { this.getFieldList[7] = value;}
    }
    /// <summary>
    /// teamId is an int in slot 8 here, while GS2CBeInvite holds a teamId as a string; the two are
    /// unrelated slots in separate classes.
    /// </summary>
    public int teamId
    {
        get { return (int)fieldList[8];}
        set { this.getFieldList[8] = value;}
    }
    /// <summary>
    /// voiceIp is the second string slot, index 9; unset, its getter returns the tag text "string".
    /// </summary>
    public string voiceIp
    {
        get { return (string)fieldList[9];}
        set { this.getFieldList[9] = value;}
    }
    /// <summary>
    /// voicePort sits at the last index, 10; adding a field means growing the array past eleven in
    /// InitializeStruct and tagging the new slot.
    /// </summary>
    public int voicePort
    {
        get { return (int)fieldList[10];}
        set { this.getFieldList[10] = value;}
    }

}
/// <summary>
/// Two string slots: accountId at 0, password at 1.
/// </summary>
public class GS2CBindRoleBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBindRoleBack(string accountId, string password)
    {
        this.accountId = accountId;
        this.password = password;
    }

    public GS2CBindRoleBack()
    {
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
    /// <summary>
    /// Both slots are strings, so every index yields null.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
	switch (propIdx)
	{
	}
	return null;
    }    

    public string accountId
    {
        get { return (string)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }
    public string password
    {
        get { return (string)fieldList[1];}
        set { this.getFieldList[1] = value;}
    }

}
/// <summary>
/// No fields; getFieldList yields an empty array.
/// </summary>
public class GS2CBindValidationBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBindValidationBack()
    {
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
/// <summary>
/// No fields, same shape as the other empty replies.
/// </summary>
public class GS2CBuyCoinBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyCoinBack()
    {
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
/// <summary>
/// Single int slot, equipId, at index 0.
/// </summary>
public class GS2CBuyEquipBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyEquipBack(int equipId)
    {
        this.equipId = equipId;
    }

    public GS2CBuyEquipBack()
    {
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

    /// <summary>
    /// Backed by slot 0; unset, that slot still holds the tag text and the cast would throw.
    /// </summary>
    public int equipId
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
public class GS2CBuyFlowerBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyFlowerBack()
    {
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
public class GS2CBuyItemShopBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyItemShopBack()
    {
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
/// <summary>
/// Holds a list of StMagicBoxInfo in slot 0, built and filled the same way as GS2CBattleInfoBack.
/// </summary>
public class GS2CBuyMagicBoxBack : IRemoteStruct
{
    private object[] fieldList;
	
    /// <summary>
    /// Passing a list stores that same list object; passing null replaces the empty list
    /// InitializeStruct would have created.
    /// </summary>
    public GS2CBuyMagicBoxBack(List<StMagicBoxInfo> items)
    {
        this.items = items;
    }

    public GS2CBuyMagicBoxBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Starts as an empty list, so items reads as zero entries rather than null after
        // initialisation.
        fieldList[0] = (List<StMagicBoxInfo>)new List<StMagicBoxInfo>();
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
	// Slot 0 is the list, so index 0 gets a new StMagicBoxInfo; other indices get null.
	case 0:
	    return new StMagicBoxInfo();
	}
	return null;
    }    

    /// <summary>
    /// The setter stores the given list itself; the getter returns whatever list object slot 0
    /// currently holds.
    /// </summary>
    public List<StMagicBoxInfo> items
    {
        get { return (List<StMagicBoxInfo>)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
/// <summary>
/// Single int slot, picId.
/// </summary>
public class GS2CBuyPicBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyPicBack(int picId)
    {
        this.picId = picId;
    }

    public GS2CBuyPicBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Slot 0 starts as the tag text "int" until picId is set.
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

    public int picId
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
public class GS2CBuyPowerBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyPowerBack()
    {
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
public class GS2CBuyRadioBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyRadioBack()
    {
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
/// <summary>
/// Wraps one nested StSporeInfo rather than a list or scalar.
/// </summary>
public class GS2CBuySporeBack : IRemoteStruct
{
    private object[] fieldList;
	
    /// <summary>
    /// The setter replaces the StSporeInfo made by InitializeStruct with the argument object.
    /// </summary>
    public GS2CBuySporeBack(StSporeInfo spore)
    {
        this.spore = spore;
    }

    public GS2CBuySporeBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Slot 0 starts as a new StSporeInfo, so spore is non-null once the array exists.
        fieldList[0] = (StSporeInfo)new StSporeInfo();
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
    /// <summary>
    /// Returns null even for index 0: that slot holds a single structure, and this factory only
    /// serves list slots.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
	switch (propIdx)
	{
	}
	return null;
    }    

    public StSporeInfo spore
    {
        get { return (StSporeInfo)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
/// <summary>
/// Holds a list of StItem in slot 0, following the same list pattern as GS2CBuyMagicBoxBack.
/// </summary>
public class GS2CBuyTailBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyTailBack(List<StItem> tails)
    {
        this.tails = tails;
    }

    public GS2CBuyTailBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Starts as an empty List<StItem>, so tails is non-null after initialisation.
        fieldList[0] = (List<StItem>)new List<StItem>();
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
	// Index 0 maps to the tails list, so a new StItem is the element returned for it.
	case 0:
	    return new StItem();
	}
	return null;
    }    

    public List<StItem> tails
    {
        get { return (List<StItem>)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
public class GS2CBuyTeamShopBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CBuyTeamShopBack()
    {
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
public class GS2CCancelApplyTeamBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CCancelApplyTeamBack()
    {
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
/// <summary>
/// Single int slot, cd, at index 0.
/// </summary>
public class GS2CCastSkillBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CCastSkillBack(int cd)
    {
        this.cd = cd;
    }

    public GS2CCastSkillBack()
    {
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

    /// <summary>
    /// Backed by slot 0, holding the cd value as a boxed int once set.
    /// </summary>
    public int cd
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
public class GS2CChangeCosDiyPicIdBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangeCosDiyPicIdBack()
    {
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
/// <summary>
/// Single string slot, diyBallId; until set, its getter returns the tag text "string".
/// </summary>
public class GS2CChangeDiyBallBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangeDiyBallBack(string diyBallId)
    {
        this.diyBallId = diyBallId;
    }

    public GS2CChangeDiyBallBack()
    {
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

    public string diyBallId
    {
        get { return (string)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
public class GS2CChangeDiyPicIdBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangeDiyPicIdBack()
    {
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
/// <summary>
/// Same single int layout as GS2CBuyEquipBack, both carrying equipId at index 0.
/// </summary>
public class GS2CChangeEquipBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangeEquipBack(int equipId)
    {
        this.equipId = equipId;
    }

    public GS2CChangeEquipBack()
    {
    }

    public void InitializeStruct()
    {
        // Slot 0 starts as the tag text "int" until equipId is assigned.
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

    public int equipId
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
public class GS2CChangeIpStateBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangeIpStateBack()
    {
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
public class GS2CChangeNickNameBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangeNickNameBack()
    {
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
public class GS2CChangeNoticeBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangeNoticeBack()
    {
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
/// <summary>
/// No fields; getFieldList yields an empty array.
/// </summary>
public class GS2CChangePassword : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangePassword()
    {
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
/// <summary>
/// Same single int layout as GS2CBuyPicBack with picId at index 0.
/// </summary>
public class GS2CChangePicBack : IRemoteStruct
{
    private object[] fieldList;
	
    public GS2CChangePicBack(int picId)
    {
        this.picId = picId;
    }

    public GS2CChangePicBack()
    {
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

    /// <summary>
    /// Backed by slot 0; the unboxing cast needs the setter to have stored an int there first.
    /// </summary>
    public int picId
    {
        get { return (int)fieldList[0];}
        set { this.getFieldList[0] = value;}
    }

}
