/*
 * Carries twenty values in one object array whose slot order is fixed by InitializeStruct: lists
 * of structured entries, lists of shorts and longs, an int weight and two shorts, nextX and nexty.
 * Each property casts its own slot on read and writes through getFieldList, which builds the array
 * on first use. CreateListValueST must follow the same order and returns a new element only for
 * slots holding structured lists. Moving a slot means changing InitializeStruct, the property
 * index and the factory case together.
 */
using System;
using System.Collections.Generic;

public class GS2CFrameInfoPush : IRemoteStruct
{
    private object[] fieldList;

    /// <summary>
    /// Each assignment goes through a setter, so the first one builds the placeholder array and
    /// each later one replaces one slot; a null argument is stored as null in place of the default.
    /// </summary>
    public GS2CFrameInfoPush(List<StNewBall> inViewNewBall, List<StChangeBall> changeBall, List<StBullet> inViewNewBullet, List<StFood> food, List<StHuntPlayer> hunterBalls, List<StHuntPlayer> feedBalls, List<StHuntPlayer> feedTraps, List<StHuntPlayer> hunterFoods, List<StTrap> newTraps, List<short> deadTraps, List<short> disappearBalls, List<short> disappearBullets, List<StSkillInfo> skillInfos, List<long> ranks, int weight, List<StAngle> teamPos, List<StBulletNew> bulletNews, List<short> removeScreens, short nextX, short nexty
        )
    {
        this.inViewNewBall = inViewNewBall;
		this.changeBall = changeBall;
		this.inViewNewBullet = inViewNewBullet;
		this.food = food;
		this.hunterBalls = hunterBalls;
		this.feedBalls = feedBalls;
		this.feedTraps = feedTraps;
		this.hunterFoods = hunterFoods;
		this.newTraps = newTraps;
		this.deadTraps = deadTraps;
		this.disappearBalls = disappearBalls;
		this.disappearBullets = disappearBullets;
		this.skillInfos = skillInfos;
		this.ranks = ranks;
		this.weight = weight;
		this.teamPos = teamPos;
		this.bulletNews = bulletNews;
		this.removeScreens = removeScreens;
		this.nextX = nextX;
		this.nexty = nexty;
    }

    //for C# serialize
    public GS2CFrameInfoPush()
    {
    }

    public void InitializeStruct()
    {
        // Structured slots start as empty typed lists and primitive slots as type-name strings;
        // for example, slot 9 holds "Array.short" and slot 14 holds "int" until a real value
        // replaces them.
        fieldList = new object[]
        {
            new List<StNewBall>(),
			new List<StChangeBall>(),
			new List<StBullet>(),
			new List<StFood>(),
			new List<StHuntPlayer>(),
			new List<StHuntPlayer>(),
			new List<StHuntPlayer>(),
			new List<StHuntPlayer>(),
			new List<StTrap>(),
			"Array.short",
			"Array.short",
			"Array.short",
			new List<StSkillInfo>(),
			"Array.long",
			"int",
			new List<StAngle>(),
			new List<StBulletNew>(),
			"Array.short",
			"short",
			"short",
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
        // Maps a slot index to a new element for that slot's list. Slots 4 to 7 all hold
        // StHuntPlayer lists, so each returns its own StHuntPlayer. Indexes 9 to 11, 13, 14 and 17
        // to 19 hold primitives and fall through to null.
        switch (propIdx)
        {
            case 0:
                return new StNewBall();
			case 1:
                return new StChangeBall();
			case 2:
                return new StBullet();
			case 3:
                return new StFood();
			case 4:
                return new StHuntPlayer();
			case 5:
                return new StHuntPlayer();
			case 6:
                return new StHuntPlayer();
			case 7:
                return new StHuntPlayer();
			case 8:
                return new StTrap();
			// The case numbers jump from 8 to 12 because slots 9 to 11 are short lists, which
			// keeps the cases in step with fieldList.
			case 12:
                return new StSkillInfo();
			case 15:
                return new StAngle();
			case 16:
                return new StBulletNew();
        }
        return null;
    }

    public List<StNewBall> inViewNewBall
    {
        get { return (List<StNewBall>)fieldList[0]; }
        // Writing through getFieldList builds the array if needed, while the getter reads
        // fieldList directly and needs the array to exist already.
        set { getFieldList[0] = value; }
    }
	public List<StChangeBall> changeBall
    {
        get { return (List<StChangeBall>)fieldList[1]; }
        set { getFieldList[1] = value; }
    }
	public List<StBullet> inViewNewBullet
    {
        get { return (List<StBullet>)fieldList[2]; }
        set { getFieldList[2] = value; }
    }
	public List<StFood> food
    {
        get { return (List<StFood>)fieldList[3]; }
        set { getFieldList[3] = value; }
    }
	public List<StHuntPlayer> hunterBalls
    {
        get { return (List<StHuntPlayer>)fieldList[4]; }
        set { getFieldList[4] = value; }
    }
	public List<StHuntPlayer> feedBalls
    {
        get { return (List<StHuntPlayer>)fieldList[5]; }
        set { getFieldList[5] = value; }
    }
	public List<StHuntPlayer> feedTraps
    {
        get { return (List<StHuntPlayer>)fieldList[6]; }
        set { getFieldList[6] = value; }
    }
	public List<StHuntPlayer> hunterFoods
    {
        get { return (List<StHuntPlayer>)fieldList[7]; }
        set { getFieldList[7] = value; }
    }
	public List<StTrap> newTraps
    {
        get { return (List<StTrap>)fieldList[8]; }
        set { getFieldList[8] = value; }
    }
	public List<short> deadTraps
    {
        // Until a list is assigned, slot 9 is the string "Array.short", so this cast fails.
        get { return (List<short>)fieldList[9]; }
        set { getFieldList[9] = value; }
    }
	public List<short> disappearBalls
    {
        get { return (List<short>)fieldList[10]; }
        set { getFieldList[10] = value; }
    }
	public List<short> disappearBullets
    {
        get { return (List<short>)fieldList[11]; }
        set { getFieldList[11] = value; }
    }
	public List<StSkillInfo> skillInfos
    {
        get { return (List<StSkillInfo>)fieldList[12]; }
        set { getFieldList[12] = value; }
    }
	public List<long> ranks
    {
        get { return (List<long>)fieldList[13]; }
        set { getFieldList[13] = value; }
    }
	public int weight
    {
        // Slot 14 is the only int; before a value is stored it holds "int", so reading it fails
        // the cast.
        get { return (int)fieldList[14]; }
        set { getFieldList[14] = value; }
    }
	public List<StAngle> teamPos
    {
        get { return (List<StAngle>)fieldList[15]; }
        set { getFieldList[15] = value; }
    }
	public List<StBulletNew> bulletNews
    {
        get { return (List<StBulletNew>)fieldList[16]; }
        set { getFieldList[16] = value; }
    }
	public List<short> removeScreens
    {
        get { return (List<short>)fieldList[17]; }
        set { getFieldList[17] = value; }
    }
	public short nextX
    {
        // nextX and nexty fill the last two slots, 18 and 19, and each starts as the placeholder
        // "short".
        get { return (short)fieldList[18]; }
        set { getFieldList[18] = value; }
    }
	public short nexty
    {
        get { return (short)fieldList[19]; }
        set { getFieldList[19] = value; }
    }
}
