/*
 * Holds eight values in an object array that is built lazily: a list of StBattleEndInfo, a single
 * StBattleEndInfo, lists of ints and strings, an int, two strings and a list of strings. Setters
 * build the array through getFieldList before storing, while getters cast their slot straight from
 * fieldList.
 */
using System;
using System.Collections.Generic;

public class GS2CGameEnd : IRemoteStruct
{
    private object[] fieldList;

    public GS2CGameEnd(List<StBattleEndInfo> ranks, StBattleEndInfo roleRank, List<int> sex, List<string> teamname, int my, string myteamname, string cosDiyPicId, List<string> cosDiyPicList
        )
    {
        this.ranks = ranks;
		this.roleRank = roleRank;
		this.sex = sex;
		this.teamname = teamname;
		this.my = my;
		this.myteamname = myteamname;
		this.cosDiyPicId = cosDiyPicId;
		this.cosDiyPicList = cosDiyPicList;
    }

    //for C# serialize
    public GS2CGameEnd()
    {
    }

    public void InitializeStruct()
    {
        // Slot 1 is seeded with an actual StBattleEndInfo object; it is the only slot holding a
        // single structure rather than a list or a type-name string.
        fieldList = new object[]
        {
            new List<StBattleEndInfo>(),
			new StBattleEndInfo(),
			"Array.int",
			"Array.string",
			"int",
			"string",
			"string",
			"Array.string",
        };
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
        // Only slot 0 is a list of structures, so only it returns a new StBattleEndInfo; slot 1 is
        // a single value and gets null like the rest.
        switch (propIdx)
        {
            case 0:
                return new StBattleEndInfo();
        }
        return null;
    }

    public List<StBattleEndInfo> ranks
    {
        get { return (List<StBattleEndInfo>)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
	public StBattleEndInfo roleRank
    {
        // Casts slot 1 directly, which succeeds after InitializeStruct alone because that slot
        // already holds a StBattleEndInfo.
        get { return (StBattleEndInfo)fieldList[1]; }
        set { getFieldList[1] = value; }
    }
	public List<int> sex
    {
        get { return (List<int>)fieldList[2]; }
        set { getFieldList[2] = value; }
    }
	public List<string> teamname
    {
        get { return (List<string>)fieldList[3]; }
        set { getFieldList[3] = value; }
    }
	public int my
    {
        // my sits in slot 4 and holds the placeholder "int" until assigned, so reading it earlier
        // fails the cast.
        get { return (int)fieldList[4]; }
        set { getFieldList[4] = value; }
    }
	public string myteamname
    {
        get { return (string)fieldList[5]; }
        set { getFieldList[5] = value; }
    }
	public string cosDiyPicId
    {
        get { return (string)fieldList[6]; }
        set { getFieldList[6] = value; }
    }
	public List<string> cosDiyPicList
    {
        get { return (List<string>)fieldList[7]; }
        set { getFieldList[7] = value; }
    }
}
