/*
 * Builds outgoing message 207 with two positional fields, a string teamId and an int state, which
 * the protocol classes read from fieldList. The slots start out holding the tags "string" and
 * "int". The two-argument constructor fills them through the setters, and the setters create the
 * array on demand through getFieldList. The getters read fieldList directly, so on a fresh
 * parameterless instance they throw.
 */
using System;
public class C2GSAcceptGroupAsk : IRemoteSender ,IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 207;
 
 
	public C2GSAcceptGroupAsk (string teamId,int state)
        {
this.teamId = teamId;
this.state = state;
        }

        
        
		public C2GSAcceptGroupAsk ()
{}
        
		 public int msgId
         {
             get
             {
                 return _msgId;
             }
         }

		public void InitializeStruct()
         {
         	fieldList = new Object[2];
         	fieldList[0] = "string";
         	fieldList[1] = "int";
         	
         }
		public object[] getFieldList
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
		/// There are no list fields, so every position returns null.
		/// </summary>
		public IRemoteStruct CreateListValueST(int  propIdx)
		{
		 int idx = propIdx;
		 	switch(idx)
		 	{	
		 	
		 		default:
		 			return null;
		 	}
		}

		public string teamId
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

		public int state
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

   }
