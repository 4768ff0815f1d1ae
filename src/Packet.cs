/*
 * Defines the bodies of messages sent from server to client, and the descriptors that map numeric
 * message ids to those bodies. Each GS2C body keeps its values in one object array, which
 * getFieldList builds lazily through InitializeStruct the first time it is needed. The array
 * starts with a type-name string or an empty typed list in each slot, and the typed setters
 * overwrite those with real values. CreateListValueST gives a new element object for a list slot
 * and null for any other index. Each RD class pairs a fixed msgId with a CreatMsgStruct factory
 * for its matching body, plus a NotificationType string.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Body with one int slot holding the flag. The parameterless constructor leaves fieldList null, so
/// the array only exists after getFieldList or the flag setter has been used once.
/// </summary>
public class GS2CSetVoiceFlagBack : IRemoteStruct
{
	/// <summary>
	/// Slot values by position, null until InitializeStruct runs. Each property reads and writes
	/// one fixed index, so the slot order is the field order.
	/// </summary>
	private object[] fieldList;

	/// <summary>
	/// The setter goes through getFieldList, which builds the array first. After this constructor,
	/// slot 0 holds the boxed flag instead of the "int" tag.
	/// </summary>
	public GS2CSetVoiceFlagBack(int flag)
	{
		this.flag = flag;
	}
	public GS2CSetVoiceFlagBack()
	{
	}

	/// <summary>
	/// Replaces any existing array outright, so calling it a second time throws away values already
	/// stored. Slot 0 starts as the string "int", not as a number.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
	}	

	/// <summary>
	/// Lazy accessor: the first read creates the array, and every later read returns that same
	/// instance. Writing into the returned array changes this body's state.
	/// </summary>
	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	/// <summary>
	/// No slot of this body is a list, so every index falls through to null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

	/// <summary>
	/// The getter reads fieldList directly, skipping the lazy path. On a body made with the
	/// parameterless constructor and never touched, it dereferences null. Right after
	/// InitializeStruct, slot 0 still holds a string, which cannot be unboxed to int. Only read it
	/// after a value has been stored.
	/// </summary>
	public int flag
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
/// Two slots: an int ballId at index 0 and a StChangeBall list at index 1. Index 1 is the only list
/// slot, which is why CreateListValueST answers only for 1.
/// </summary>
public class GS2CShotBack : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// ballId is set first, and that first setter builds the whole array. Slot 1 briefly holds an
	/// empty list until splitBalls replaces it with the caller's list. That list is stored by
	/// reference, so later changes the caller makes to it show up here.
	/// </summary>
	public GS2CShotBack(int ballId, List<StChangeBall> splitBalls)
	{
		this.ballId = ballId;
		this.splitBalls = splitBalls;
	}
	public GS2CShotBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		// Unlike the scalar slot, the list slot starts as a real empty List. splitBalls can
		// therefore be read straight after initialization without a cast failure.
		fieldList[1] = new List<StChangeBall>();
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	/// <summary>
	/// For propIdx 1 this returns a new, unfilled StChangeBall, matching the list in slot 1. Index
	/// 0 (the int slot), or any other index such as 5, yields null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		case 1:
		{
			return new StChangeBall();
		}
		}
		return null;
	}

	public int ballId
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
	/// <summary>
	/// Setting null stores null, and the getter then returns null rather than the empty list made
	/// by InitializeStruct.
	/// </summary>
	public List<StChangeBall> splitBalls
	{
		get
		{
			return (List<StChangeBall>)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}
}

/// <summary>
/// Body with no fields: getFieldList yields a zero-length array and CreateListValueST always
/// returns null, so the message carries no values.
/// </summary>
public class GS2CSpeakGuanzhuBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CSpeakGuanzhuBack()
	{
	}

	public void InitializeStruct()
	{
		// The array is zero-length, not null, so the null check in getFieldList lets this run only
		// once.
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Same slot layout as GS2CShotBack: int ballId at 0 and a StChangeBall list at 1, with index 1 as
/// the only list slot.
/// </summary>
public class GS2CSplitBack : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// As in GS2CShotBack, the list argument is stored by reference, and null is stored as null.
	/// </summary>
	public GS2CSplitBack(int ballId, List<StChangeBall> splitBalls)
	{
		this.ballId = ballId;
		this.splitBalls = splitBalls;
	}
	public GS2CSplitBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = new List<StChangeBall>();
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		case 1:
		{
			return new StChangeBall();
		}
		}
		return null;
	}

	public int ballId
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
	public List<StChangeBall> splitBalls
	{
		get
		{
			return (List<StChangeBall>)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}
}

/// <summary>
/// Body with no fields, like GS2CSpeakGuanzhuBack: a zero-length slot array and a list factory that
/// always returns null.
/// </summary>
public class GS2CSubmitPasswordBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CSubmitPasswordBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Two string slots: code at index 0 and username at index 1. Neither slot is a list.
/// </summary>
public class GS2CSubmitValidationBack : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// A null argument is stored as null in its slot, and the matching getter then returns null.
	/// </summary>
	public GS2CSubmitValidationBack(string code, string username)
	{
		this.code = code;
		this.username = username;
	}
	public GS2CSubmitValidationBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// For string slots the tag is itself a string. A read before any write therefore succeeds
		// and returns the tag text "string", where an int slot would fail its cast.
		fieldList[0] = "string";
		fieldList[1] = "string";
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

	public string code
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
	public string username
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
/// Single int slot teamExp, with the same lazy-array and read-after-write rules as
/// GS2CSetVoiceFlagBack.
/// </summary>
public class GS2CTeamExpChangeBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CTeamExpChangeBack(int teamExp)
	{
		this.teamExp = teamExp;
	}
	public GS2CTeamExpChangeBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

	public int teamExp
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
/// Body whose only slot is a StGameRankInfo list, so here the list sits at index 0 and
/// CreateListValueST answers for 0.
/// </summary>
public class GS2CTeamInfoList : IRemoteStruct
{
	private object[] fieldList;

	public GS2CTeamInfoList(List<StGameRankInfo> teamInfo)
	{
		this.teamInfo = teamInfo;
	}
	public GS2CTeamInfoList()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StGameRankInfo>();
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		// Index 0 is the list slot in this body. Any other index returns null.
		case 0:
		{
			return new StGameRankInfo();
		}
		}
		return null;
	}

	/// <summary>
	/// The getter returns the stored list itself, so adding to it changes this body. Setting it
	/// replaces the list reference in slot 0.
	/// </summary>
	public List<StGameRankInfo> teamInfo
	{
		get
		{
			return (List<StGameRankInfo>)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
}

/// <summary>
/// Body with no fields: zero slots, and a list factory that always returns null.
/// </summary>
public class GS2CTeamPicUploadSuccess : IRemoteStruct
{
	private object[] fieldList;

	public GS2CTeamPicUploadSuccess()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Body with no fields; its only content is a zero-length slot array.
/// </summary>
public class GS2CThirdOrderBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CThirdOrderBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Body with no fields, built the same way as the other zero-slot bodies in this file.
/// </summary>
public class GS2CTransferTeamLeaderBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CTransferTeamLeaderBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Body with no fields: getFieldList returns a zero-length array and no index is a list slot.
/// </summary>
public class GS2CUploadDiyBallSuccess : IRemoteStruct
{
	private object[] fieldList;

	public GS2CUploadDiyBallSuccess()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Body with no fields; CreateListValueST returns null for every index.
/// </summary>
public class GS2CUploadSuccess : IRemoteStruct
{
	private object[] fieldList;

	public GS2CUploadSuccess()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Body with one short slot. The getter unboxes with (short), which only works when the slot holds
/// a boxed short. A boxed int of the same value, say 3, would throw InvalidCastException, so any
/// code writing slot 0 directly must store a short.
/// </summary>
public class GS2CVHModeLifeInfo : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// The parameter is already a short, so the value boxed into slot 0 has exactly the type the
	/// getter unboxes.
	/// </summary>
	public GS2CVHModeLifeInfo(short life)
	{
		this.life = life;
	}
	public GS2CVHModeLifeInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "short";
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

	public short life
	{
		get
		{
			return (short)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
}

/// <summary>
/// Seven slots: a StMagicBoxInfo list at index 0, then six int slots for time, killNum, rank, coin,
/// exp and type, in that order.
/// </summary>
public class GS2CVHModeReward : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Each argument passes through its setter. The first one, item, creates the array, and the six
	/// ints are then boxed into slots 1 to 6. For example, rank = 3 ends up as a boxed int 3 in
	/// fieldList[3].
	/// </summary>
	public GS2CVHModeReward(List<StMagicBoxInfo> item, int time, int killNum, int rank, int coin, int exp, int type)
	{
		this.item = item;
		this.time = time;
		this.killNum = killNum;
		this.rank = rank;
		this.coin = coin;
		this.exp = exp;
		this.type = type;
	}
	public GS2CVHModeReward()
	{
	}

	public void InitializeStruct()
	{
		// Slot positions here must match the indices the properties use. Moving a slot without
		// changing its property would make that property read another field or fail its cast.
		fieldList = new object[7];
		fieldList[0] = new List<StMagicBoxInfo>();
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		// Index 0 is the list slot in this body, so only 0 yields a new StMagicBoxInfo. Indices 1
		// to 6 are int slots and return null.
		case 0:
		{
			return new StMagicBoxInfo();
		}
		}
		return null;
	}

	/// <summary>
	/// The list is stored and returned by reference. A null set is kept as null.
	/// </summary>
	public List<StMagicBoxInfo> item
	{
		get
		{
			return (List<StMagicBoxInfo>)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
	public int time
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
	public int killNum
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
	public int rank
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
	public int coin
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
	public int exp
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
	public int type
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
}

/// <summary>
/// Body with no fields: zero slots, and null from the list factory.
/// </summary>
public class GS2CVersionBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CVersionBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Body with no fields; getFieldList returns a zero-length array once it has been built.
/// </summary>
public class GS2CVoteResultBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CVoteResultBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

}

/// <summary>
/// Four slots: string ip at 0, int port at 1, int roomId at 2 and long roleId at 3. None of them is
/// a list.
/// </summary>
public class GS2CWatchGame : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// roleId is taken as long, so the value boxed into slot 3 matches the (long) unbox in its
	/// getter.
	/// </summary>
	public GS2CWatchGame(string ip, int port, int roomId, long roleId)
	{
		this.ip = ip;
		this.port = port;
		this.roomId = roomId;
		this.roleId = roleId;
	}
	public GS2CWatchGame()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0] = "string";
		fieldList[1] = "int";
		fieldList[2] = "int";
		// Slot 3 is typed long. The roleId getter unboxes with (long), so the slot must hold a
		// boxed long; a boxed int would throw on read.
		fieldList[3] = "long";
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

	public string ip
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
	public int port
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
	public int roomId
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
	/// <summary>
	/// Widening from int to long does not happen while unboxing. The stored object must already be
	/// a long.
	/// </summary>
	public long roleId
	{
		get
		{
			return (long)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}
}

/// <summary>
/// Body with one short slot exposed as watcherBum. It follows the same boxing rule as
/// GS2CVHModeLifeInfo: slot 0 must hold a boxed short.
/// </summary>
public class GS2CWatcherNum : IRemoteStruct
{
	private object[] fieldList;

	public GS2CWatcherNum(short watcherBum)
	{
		this.watcherBum = watcherBum;
	}
	public GS2CWatcherNum()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "short";
	}	

	public object [] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch(propIdx)
		{
		}
		return null;
	}

	public short watcherBum
	{
		get
		{
			return (short)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
}

/// <summary>
/// Descriptor for message id 207. CreatMsgStruct returns a new body on each call, so two messages
/// never share one fieldList. In every descriptor in this file, NotificationType is remote_notice_
/// followed by the class name without its RD prefix, and CreatMsgStruct builds the GS2C type with
/// that same name. No two descriptors here use the same msgId. The class has no access modifier, so
/// it is internal.
/// </summary>
class RDAcceptGroupBack: IRemoteMessage
{
	/// <summary>
	/// Set only in the constructor and exposed read-only through msgId, so an instance's id never
	/// changes after construction.
	/// </summary>
	private int _msgId;
	public RDAcceptGroupBack()
	{
		_msgId = 207;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CAcceptGroupBack();
	}

	/// <summary>
	/// The name is a string literal, so renaming the class leaves the notification string as it is.
	/// </summary>
	public string NotificationType
	{
		get { return "remote_notice_AcceptGroupBack"; }
	}
}

/// <summary>
/// Same three members as RDAcceptGroupBack. Its id, 2501, and the next descriptor's id, 2502, are
/// consecutive, but each is tied to a different body type.
/// </summary>
class RDAdvertisementBack: IRemoteMessage
{
	private int _msgId;
	public RDAdvertisementBack()
	{
		_msgId = 2501;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CAdvertisementBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_AdvertisementBack"; }
	}
}

class RDAdvertisementWatchedBack: IRemoteMessage
{
	private int _msgId;
	public RDAdvertisementWatchedBack()
	{
		_msgId = 2502;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CAdvertisementWatchedBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_AdvertisementWatchedBack"; }
	}
}

/// <summary>
/// Maps id 17 to GS2CApplyTeamBack; RDCancelApplyTeamBack uses the separate id 22 for the cancelled
/// case.
/// </summary>
class RDApplyTeamBack: IRemoteMessage
{
	private int _msgId;
	public RDApplyTeamBack()
	{
		_msgId = 17;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CApplyTeamBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ApplyTeamBack"; }
	}
}

class RDArrowFlagBack: IRemoteMessage
{
	private int _msgId;
	public RDArrowFlagBack()
	{
		_msgId = 1009;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CArrowFlagBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ArrowFlagBack"; }
	}
}

/// <summary>
/// Maps id 6 to GS2CBattleInfoBack. Like every descriptor, it creates the body on demand, not once
/// per descriptor.
/// </summary>
class RDBattleInfoBack: IRemoteMessage
{
	private int _msgId;
	public RDBattleInfoBack()
	{
		_msgId = 6;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBattleInfoBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BattleInfoBack"; }
	}
}

/// <summary>
/// The name lacks the Back suffix, but its notification string and body type still follow the
/// shared naming pattern.
/// </summary>
class RDBeInvite: IRemoteMessage
{
	private int _msgId;
	public RDBeInvite()
	{
		_msgId = 206;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBeInvite();
	}

	public string NotificationType
	{
		get { return "remote_notice_BeInvite"; }
	}
}

class RDBeginPlayBack: IRemoteMessage
{
	private int _msgId;
	public RDBeginPlayBack()
	{
		_msgId = 7;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBeginPlayBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BeginPlayBack"; }
	}
}

class RDBindRoleBack: IRemoteMessage
{
	private int _msgId;
	public RDBindRoleBack()
	{
		_msgId = 4;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBindRoleBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BindRoleBack"; }
	}
}

class RDBindValidationBack: IRemoteMessage
{
	private int _msgId;
	public RDBindValidationBack()
	{
		_msgId = 1404;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBindValidationBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BindValidationBack"; }
	}
}

/// <summary>
/// Id 1301, with RDBuyMagicBoxBack using 1303; each descriptor maps to its own body.
/// </summary>
class RDBuyCoinBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyCoinBack()
	{
		_msgId = 1301;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyCoinBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyCoinBack"; }
	}
}

class RDBuyEquipBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyEquipBack()
	{
		_msgId = 300;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyEquipBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyEquipBack"; }
	}
}

class RDBuyFlowerBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyFlowerBack()
	{
		_msgId = 1806;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyFlowerBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyFlowerBack"; }
	}
}

class RDBuyItemShopBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyItemShopBack()
	{
		_msgId = 2302;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyItemShopBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyItemShopBack"; }
	}
}

class RDBuyMagicBoxBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyMagicBoxBack()
	{
		_msgId = 1303;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyMagicBoxBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyMagicBoxBack"; }
	}
}

/// <summary>
/// Id 301, one above RDBuyEquipBack's 300.
/// </summary>
class RDBuyPicBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyPicBack()
	{
		_msgId = 301;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyPicBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyPicBack"; }
	}
}

class RDBuyPowerBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyPowerBack()
	{
		_msgId = 1202;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyPowerBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyPowerBack"; }
	}
}

class RDBuyRadioBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyRadioBack()
	{
		_msgId = 1602;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyRadioBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyRadioBack"; }
	}
}

class RDBuySporeBack: IRemoteMessage
{
	private int _msgId;
	public RDBuySporeBack()
	{
		_msgId = 2103;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuySporeBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuySporeBack"; }
	}
}

class RDBuyTailBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyTailBack()
	{
		_msgId = 825;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyTailBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyTailBack"; }
	}
}

class RDBuyTeamShopBack: IRemoteMessage
{
	private int _msgId;
	public RDBuyTeamShopBack()
	{
		_msgId = 803;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CBuyTeamShopBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_BuyTeamShopBack"; }
	}
}

class RDCancelApplyTeamBack: IRemoteMessage
{
	private int _msgId;
	public RDCancelApplyTeamBack()
	{
		_msgId = 22;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CCancelApplyTeamBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_CancelApplyTeamBack"; }
	}
}

/// <summary>
/// Maps id 106 to GS2CCastSkillBack, with a fresh body on every call.
/// </summary>
class RDCastSkillBack: IRemoteMessage
{
	private int _msgId;
	public RDCastSkillBack()
	{
		_msgId = 106;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CCastSkillBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_CastSkillBack"; }
	}
}

class RDChangeCosDiyPicIdBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeCosDiyPicIdBack()
	{
		_msgId = 38;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeCosDiyPicIdBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeCosDiyPicIdBack"; }
	}
}

class RDChangeDiyBallBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeDiyBallBack()
	{
		_msgId = 2205;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeDiyBallBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeDiyBallBack"; }
	}
}

class RDChangeDiyPicIdBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeDiyPicIdBack()
	{
		_msgId = 36;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeDiyPicIdBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeDiyPicIdBack"; }
	}
}

class RDChangeEquipBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeEquipBack()
	{
		_msgId = 211;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeEquipBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeEquipBack"; }
	}
}

class RDChangeIpStateBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeIpStateBack()
	{
		_msgId = 400;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeIpStateBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeIpStateBack"; }
	}
}

class RDChangeNickNameBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeNickNameBack()
	{
		_msgId = 37;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeNickNameBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeNickNameBack"; }
	}
}

class RDChangeNoticeBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeNoticeBack()
	{
		_msgId = 805;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeNoticeBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeNoticeBack"; }
	}
}

/// <summary>
/// Another name without the Back suffix. Id 16 maps to GS2CChangePassword.
/// </summary>
class RDChangePassword: IRemoteMessage
{
	private int _msgId;
	public RDChangePassword()
	{
		_msgId = 16;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangePassword();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangePassword"; }
	}
}

class RDChangePicBack: IRemoteMessage
{
	private int _msgId;
	public RDChangePicBack()
	{
		_msgId = 8;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangePicBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangePicBack"; }
	}
}

class RDChangeSexBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeSexBack()
	{
		_msgId = 35;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeSexBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeSexBack"; }
	}
}

class RDChangeSporeBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeSporeBack()
	{
		_msgId = 2102;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeSporeBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeSporeBack"; }
	}
}

/// <summary>
/// Ends in Ask rather than Back. The notification string still repeats the class name as it stands:
/// remote_notice_ChangeTailAsk.
/// </summary>
class RDChangeTailAsk: IRemoteMessage
{
	private int _msgId;
	public RDChangeTailAsk()
	{
		_msgId = 826;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeTailAsk();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeTailAsk"; }
	}
}

class RDChangeTeamNameBack: IRemoteMessage
{
	private int _msgId;
	public RDChangeTeamNameBack()
	{
		_msgId = 819;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChangeTeamNameBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChangeTeamNameBack"; }
	}
}

/// <summary>
/// Id 600; RDChatListBack uses the next id, 601, with a different body type.
/// </summary>
class RDChatBack: IRemoteMessage
{
	private int _msgId;
	public RDChatBack()
	{
		_msgId = 600;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChatBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChatBack"; }
	}
}

class RDChatListBack: IRemoteMessage
{
	private int _msgId;
	public RDChatListBack()
	{
		_msgId = 601;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CChatListBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_ChatListBack"; }
	}
}

class RDCompleteGroup: IRemoteMessage
{
	private int _msgId;
	public RDCompleteGroup()
	{
		_msgId = 209;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CCompleteGroup();
	}

	public string NotificationType
	{
		get { return "remote_notice_CompleteGroup"; }
	}
}

class RDComposeSkin: IRemoteMessage
{
	private int _msgId;
	public RDComposeSkin()
	{
		_msgId = 1104;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CComposeSkin();
	}

	public string NotificationType
	{
		get { return "remote_notice_ComposeSkin"; }
	}
}

/// <summary>
/// Maps id 2 to GS2CCreateRoleBack.
/// </summary>
class RDCreateRoleBack: IRemoteMessage
{
	private int _msgId;
	public RDCreateRoleBack()
	{
		_msgId = 2;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CCreateRoleBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_CreateRoleBack"; }
	}
}

class RDCreateTeamBack: IRemoteMessage
{
	private int _msgId;
	public RDCreateTeamBack()
	{
		_msgId = 14;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CCreateTeamBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_CreateTeamBack"; }
	}
}

/// <summary>
/// Last descriptor here: id 215 maps to GS2CDeletMessageBack, and the notification string keeps the
/// class name's spelling unchanged.
/// </summary>
class RDDeletMessageBack: IRemoteMessage
{
	private int _msgId;
	public RDDeletMessageBack()
	{
		_msgId = 215;
	}

	public int msgId
    {
        get { return _msgId; }
    }

	public IRemoteStruct CreatMsgStruct()
	{
		return new GS2CDeletMessageBack();
	}

	public string NotificationType
	{
		get { return "remote_notice_DeletMessageBack"; }
	}
}
