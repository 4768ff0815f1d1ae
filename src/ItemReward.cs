/*
 * Displays one reward drop. Type 0 takes its icon and name from the ball table, type 1 from the
 * item table and type 6 from the equip table. The frame sprite is set from maxStar or quality for
 * the first two types, and other types leave the icon and name as they were.
 */
using UnityEngine;

public class ItemReward : MonoBehaviour 
{
	public UILabel m_txt_num;
	public UITexture m_t_icon;
	public UILabel m_txt_name;
	public UISprite m_bg_kuang;

	private RewardDropVO mvo;

	public RewardDropVO vo
	{
		get
		{
			return mvo;
		}
		set
		{
			mvo = value;
			if(mvo == null)
			{
				m_t_icon.mainTexture = null;
				m_txt_num.text = string.Empty;
				m_txt_name.text = string.Empty;
				return;
			}
			if(mvo.type == 0)
			{
				// The indexer throws KeyNotFoundException when the id is missing from the static
				// table.
				BallSaticVO bvo = StaticDataModel.mStaticBallDic[mvo.id];
				Common.res.GetHeadIconPicId(bvo.picId,delegate(UnityEngine.Object asset){
					m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_icon.gameObject.SetActive(true);
				});
				m_txt_name.text = bvo.name;
				if(m_bg_kuang != null)m_bg_kuang.spriteName = "k_" + bvo.maxStar;
			}
			else if(mvo.type == 1)
			{
				ItemStaticVO bvo = StaticDataModel.mStaticItemDic[mvo.id];
				Common.res.GetItemId(bvo.icon,delegate(UnityEngine.Object asset){
					m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_icon.gameObject.SetActive(true);
				});
				m_txt_name.text = bvo.name;
				if(m_bg_kuang != null)m_bg_kuang.spriteName = "k_" + bvo.quality;
			}
			else if(mvo.type == 6)
			{
				EquipStaticVO bvo = StaticDataModel.mStaticEquipDic[mvo.id];
				Common.res.GetEquipPicUIId(bvo.picId,delegate(UnityEngine.Object asset){
					m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_icon.gameObject.SetActive(true);
				});
				m_txt_name.text = bvo.name;
			}
			// A num of -1 shows the localized forever text instead of a count; any other value
			// shows "x" and the number.
			if(mvo.num == -1)
			{
				m_txt_num.text = Lang.Get ("txt_day_forever");
			}
			else
			{
				m_txt_num.text = "x" + mvo.num;
			}
		}
	}
}
