/// <summary>
/// Copies every field of a server StProduction into a value object one by one. rmb stays a string,
/// and appleId, wpId and alipayId are kept as given.
/// </summary>
public class ProductionVO
{
	public int picId = 0;					// 图片id  资源
	public string appleId = string.Empty;
	public string wpId = string.Empty;
	public string alipayId = string.Empty;
	public string title = string.Empty;
	public string desc = string.Empty;
	public string rmb = string.Empty;

	public ProductionVO()
	{

	}

	public static ProductionVO Parse(StProduction st)
	{
		ProductionVO vo = new ProductionVO();
		vo.appleId = st.appleId;
		vo.wpId = st.wpId;
		vo.alipayId = st.alipayId;
		vo.title = st.title;
		vo.desc = st.desc;
		vo.rmb = st.rmb;
		vo.picId = st.picId;
		return vo;
	}
}
