/// <summary>
/// 帮派任务需要的类
/// </summary>
public class TeamTaskVO
{
    public int id = 0;
    public int curNum = 0;
    public int state = 0;
    public TeamTaskStaticVO localvo = new TeamTaskStaticVO();

	public TeamTaskVO()
	{

	}

    public static TeamTaskVO Parse(StTeamTask st)
    {
        TeamTaskVO vo = new TeamTaskVO();
        vo.id = st.id;
        vo.curNum = st.progress;
        // Without a static entry, localvo stays the new empty TeamTaskStaticVO from its
        // initializer, not null.
        if (StaticDataModel.mStaticTeamTaskDic.ContainsKey(st.id))
        {
            vo.localvo = StaticDataModel.mStaticTeamTaskDic[st.id];
        }
        vo.state = st.state;
        return vo;
    }
}
