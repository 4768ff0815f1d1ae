/// <summary>
/// Copies a server message record. The time is parsed and integer-divided by 1000 ("1500000123456"
/// gives 1500000123), and state 0 sets isNew.
/// </summary>
public class MsgVO
{
	public long id;
	public string info = string.Empty;
	public long msgtime;		//当前消息的时间
	public bool isNew;			//是否新消息
	public long roleId;
	public int type;

	public MsgVO()
	{

	}

	public static MsgVO Parse(StMessageInfo st)
	{
		MsgVO vo = new MsgVO();
		vo.id = st.messageId;
		vo.msgtime = long.Parse((long.Parse(st.time)/1000).ToString());
		vo.info = st.content;
		vo.isNew = (st.state == 0) ? true : false; 
		vo.roleId = st.fromside;
		vo.type = st.type;

 		return vo;
	}
}
