using System.Collections.Generic;

/// <summary>
/// Holds seven values in fixed slots of an object array built on first use: a long id, a string
/// title, ints state and result, a string content, a list of StOption as optionContent, and an int
/// closeState. InitializeStruct, the constructor and the property indexes all have to agree on the
/// slot order.
/// </summary>
public class GS2CGetVoteInfoBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetVoteInfoBack(long id, string title, int state, int result, string content, List<StOption> optionContent, int closeState)
    {
        this.id = id;
        this.title = title;
        this.state = state;
        this.result = result;
        this.content = content;
        this.optionContent = optionContent;
        this.closeState = closeState;
    }

    public GS2CGetVoteInfoBack()
    {
    }

    public void InitializeStruct()
    {
        // Slots 0 to 4 and slot 6 start as type-name strings, and slot 5 starts as an empty list.
        // Value-type getters throw InvalidCastException until their slot is set.
        fieldList = new object[7];
        fieldList[0] = "long";
        fieldList[1] = "string";
        fieldList[2] = "int";
        fieldList[3] = "int";
        fieldList[4] = "string";
        fieldList[5] = new List<StOption>();
        fieldList[6] = "int";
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
        switch (propIdx) {
        
            // Slot 5 is the only list, so only it yields a new StOption; every other index returns
            // null.
            case 5:
                return new StOption();
        
            
        }
        return null;
    }
    
    

    public long id
    {
        get
        {
            return (long)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public string title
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

    public int result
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

    public string content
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

    public List<StOption> optionContent
    {
        get
        {
            return (List<StOption>)fieldList[5];
        }
        set
        {
            getFieldList[5] = value;
        }
    }

    public int closeState
    {
        get
        {
            // closeState follows the list at slot 6, and this index must match the type-name
            // string placed at slot 6 in InitializeStruct.
            return (int)fieldList[6];
        }
        set
        {
            getFieldList[6] = value;
        }
    }
}
