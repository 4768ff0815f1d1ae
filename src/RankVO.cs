/// <summary>
/// Copies one leaderboard row, together with the sex and diyPicId values passed beside it, into a
/// value object.
/// </summary>
public class RankVO
{
	public int rank = 0;
	public int roomType = 0;			   // 暂时未用
	public int count = 0;                  // 数量~
	public int state = 0;		
	public int ranktype = 0;               // 卡号 ~ 或者连杀数~数量
	public string nick = string.Empty;
	public long roleId;
	public int picId = 0;
	public int sex = 0;    // 1 男  2 女
	public string diyPicId = string.Empty;

	public RankVO()
	{

	}

	public static RankVO Parse(StRank st, int sex, string stcospic)
	{
		RankVO vo = new RankVO();
		vo.rank = st.rank;
		vo.nick = st.nickname;
		vo.count = st.count;
		vo.state = st.state;
		vo.roomType = st.roomType;
		vo.ranktype = st.rankType;
		vo.roleId = st.roleId;
		vo.sex = sex;

		// -1 is kept as is. Any other value is looked up in StaticDataModel.mStaticBallDic, which
		// must already hold that key or the indexer throws.
		if(st.picId == -1)
		{
			vo.picId = st.picId;
		}
		else
		{
			vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
		}        // 图片id 即使false 状态的也有~

		vo.diyPicId = stcospic;
		return vo;
	}
}
