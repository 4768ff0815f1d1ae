/// <summary>
/// Copies an StVote. isVoted is true for any nonzero state, while isOver is true only when
/// closeState is 0.
/// </summary>
public class VoteVO
{
	public long id;
	public string title = string.Empty;
	public bool isVoted;
	public bool isOver;
	public string voteedContent = string.Empty;

	public VoteVO()
	{

	}

	public static VoteVO Parse(StVote st)
	{
		VoteVO vo = new VoteVO();
		vo.id = st.id;
		vo.title = st.title;
		vo.isVoted = (st.state == 0) ? false : true;
		vo.isOver = (st.closeState == 0) ? true : false;
		vo.voteedContent = st.voteContent;
		return vo;
	}
}
