/*
 * Holds three lists in an object array that is built lazily: StChat entries in slot 0, strings in
 * slot 1 and ints in slot 2. The constructor's assignments go through the setters, which build the
 * array first and then replace each slot.
 */
using System;
using System.Collections.Generic;

public class GS2CChatListBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CChatListBack(List<StChat> chatList, List<string> cosDiyPicList, List<int> friendState
        )
    {
        this.chatList = chatList;
		this.cosDiyPicList = cosDiyPicList;
		this.friendState = friendState;
    }

    //for C# serialize
    public GS2CChatListBack()
    {
    }

    public void InitializeStruct()
    {
        // Slot 0 starts as an empty typed list, while slots 1 and 2 start as type-name strings
        // such as "Array.int".
        fieldList = new object[]
        {
            new List<StChat>(),
			"Array.string",
			"Array.int",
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
        switch (propIdx)
        {
            // Only slot 0 holds structured elements, so only index 0 yields a new StChat to fill;
            // other indexes get null.
            case 0:
                return new StChat();
        }
        return null;
    }

    public List<StChat> chatList
    {
        get { return (List<StChat>)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
	public List<string> cosDiyPicList
    {
        get { return (List<string>)fieldList[1]; }
        set { getFieldList[1] = value; }
    }
	public List<int> friendState
    {
        get { return (List<int>)fieldList[2]; }
        set { getFieldList[2] = value; }
    }
}
