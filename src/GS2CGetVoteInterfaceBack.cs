/*
 * Wraps one list of StVote, exposed as voteInfo, in slot 0 of an object array that getFieldList
 * creates on first access.
 */
using System.Collections.Generic;

public class GS2CGetVoteInterfaceBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetVoteInterfaceBack(List<StVote> voteInfo)
    {
        this.voteInfo = voteInfo;
    }

    public GS2CGetVoteInterfaceBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Starting with an empty list means voteInfo reads as zero entries, not null, once the
        // array exists.
        fieldList[0] = new List<StVote>();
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
        
            // Index 0 yields a new StVote; all other indexes return null.
            case 0:
                return new StVote();
        
            
        }
        return null;
    }
    
    

    public List<StVote> voteInfo
    {
        get
        {
            return (List<StVote>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
