/*
 * Carries a 25-value record in one object array: roleId and nickname, counters such as fanNum and
 * battleSum, team and location fields, the diyPics list of StPhotoWall, and several int states.
 * Each property maps to a fixed slot. The slot order in InitializeStruct matches the constructor's
 * parameter order. Values enter through the setters, which create the array on first use.
 * CreateListValueST supplies new StPhotoWall elements for slot 19.
 */
using System.Collections.Generic;

public class GS2CGetOtherRoleBack : IRemoteStruct
{
   /// <summary>
   /// Slot i holds the value of the i-th property in declaration order. The field stays null until
   /// the first setter call or getFieldList read.
   /// </summary>
   object[] fieldList;

   /// <summary>
   /// Each assignment goes through a setter, so the first one creates the array and the rest
   /// overwrite placeholder tags. After this constructor no slot still holds a tag, though a null
   /// string or list argument is stored as null.
   /// </summary>
   public GS2CGetOtherRoleBack(long roleId, string nickname, int lv, int picId, int fanNum, int followNum, int battleSum, int championSum, int devourMax, int weightMax, int devourSum, int guanzhuState, int online, int roomType, long teamId, string teamName, int sex, string city, string country, List<StPhotoWall> diyPics, string diyPicId, int dianzanState, int dianzanCount, int isBlackList, int friendState)
	{
			this.roleId = roleId;
			this.nickname = nickname;
			this.lv = lv;
			this.picId = picId;
			this.fanNum = fanNum;
			this.followNum = followNum;
			this.battleSum = battleSum;
			this.championSum = championSum;
			this.devourMax = devourMax;
			this.weightMax = weightMax;
			this.devourSum = devourSum;
			this.guanzhuState = guanzhuState;
			this.online = online;
			this.roomType = roomType;
			this.teamId = teamId;
			this.teamName = teamName;
			this.sex = sex;
			this.city = city;
			this.country = country;
			this.diyPics = diyPics;
			this.diyPicId = diyPicId;
			this.dianzanState = dianzanState;
			this.dianzanCount = dianzanCount;
			this.isBlackList = isBlackList;
			this.friendState = friendState;
	}

   public GS2CGetOtherRoleBack()
	{
	}

	public void InitializeStruct()
	{
		// Slots 0 and 14 hold "long", slot 19 holds an empty List<StPhotoWall>, and the strings
		// sit at 1, 15, 17, 18 and 20. The remaining slots hold "int". These tags stay until a
		// setter replaces them.
		fieldList = new object[25];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
		fieldList[11] = "int";
		fieldList[12] = "int";
		fieldList[13] = "int";
		fieldList[14] = "long";
		fieldList[15] = "string";
		fieldList[16] = "int";
		fieldList[17] = "string";
		fieldList[18] = "string";
		fieldList[19] = new List<StPhotoWall> ();
		fieldList[20] = "string";
		fieldList[21] = "int";
		fieldList[22] = "int";
		fieldList[23] = "int";
		fieldList[24] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			// Creating the array on first access lets setters work on an object made with the
			// parameterless constructor. Once the array exists, this path never runs
			// InitializeStruct again.
			if( fieldList==null) InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		int dwValue = propIdx;
		switch(dwValue)
		{
			// 19 is the index of diyPics, the only slot here holding a list of structs. Every
			// other index returns null.
			case 19:
				return new StPhotoWall();
			default:
				break;
		};
		return null;
	}

	public long roleId
	{
		set { getFieldList[0] = value; }
		// Unboxing needs the stored object to be a boxed long. The "long" tag left before roleId
		// is set makes this cast throw InvalidCastException.
		get { return (long)(fieldList[0]); }
	}

	public string nickname
	{
		set { getFieldList[1] = value; }
		get { return (string)(fieldList[1]); }
	}

	public int lv
	{
		set { getFieldList[2] = value; }
		get { return (int)(fieldList[2]); }
	}

	public int picId
	{
		set { getFieldList[3] = value; }
		get { return (int)(fieldList[3]); }
	}

	public int fanNum
	{
		set { getFieldList[4] = value; }
		get { return (int)(fieldList[4]); }
	}

	public int followNum
	{
		set { getFieldList[5] = value; }
		get { return (int)(fieldList[5]); }
	}

	public int battleSum
	{
		set { getFieldList[6] = value; }
		get { return (int)(fieldList[6]); }
	}

	public int championSum
	{
		set { getFieldList[7] = value; }
		get { return (int)(fieldList[7]); }
	}

	public int devourMax
	{
		set { getFieldList[8] = value; }
		get { return (int)(fieldList[8]); }
	}

	public int weightMax
	{
		set { getFieldList[9] = value; }
		get { return (int)(fieldList[9]); }
	}

	public int devourSum
	{
		set { getFieldList[10] = value; }
		get { return (int)(fieldList[10]); }
	}

	public int guanzhuState
	{
		set { getFieldList[11] = value; }
		get { return (int)(fieldList[11]); }
	}

	public int online
	{
		set { getFieldList[12] = value; }
		get { return (int)(fieldList[12]); }
	}

	public int roomType
	{
		set { getFieldList[13] = value; }
		get { return (int)(fieldList[13]); }
	}

	public long teamId
	{
		set { getFieldList[14] = value; }
		get { return (long)(fieldList[14]); }
	}

	public string teamName
	{
		set { getFieldList[15] = value; }
		get { return (string)(fieldList[15]); }
	}

	public int sex
	{
		set { getFieldList[16] = value; }
		get { return (int)(fieldList[16]); }
	}

	public string city
	{
		set { getFieldList[17] = value; }
		get { return (string)(fieldList[17]); }
	}

	public string country
	{
		set { getFieldList[18] = value; }
		get { return (string)(fieldList[18]); }
	}

	public List<StPhotoWall> diyPics
	{
		set { getFieldList[19] = value; }
		get { return (List<StPhotoWall>)(fieldList[19]); }
	}

	public string diyPicId
	{
		set { getFieldList[20] = value; }
		get { return (string)(fieldList[20]); }
	}

	public int dianzanState
	{
		set { getFieldList[21] = value; }
		get { return (int)(fieldList[21]); }
	}

	public int dianzanCount
	{
		set { getFieldList[22] = value; }
		get { return (int)(fieldList[22]); }
	}

	public int isBlackList
	{
		set { getFieldList[23] = value; }
		get { return (int)(fieldList[23]); }
	}

	public int friendState
	{
		set { getFieldList[24] = value; }
		get { return (int)(fieldList[24]); }
	}

}
