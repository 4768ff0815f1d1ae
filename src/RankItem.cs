/*
 * Renders one leaderboard row from a RankVO. All widget updates happen in the vo setter, so
 * assigning vo is the only call needed, and assigning it again redraws the row.
 */
using UnityEngine;

public class RankItem : MonoBehaviour {
	public UILabel m_txt_name;
	public UISprite m_s_room;
	public UILabel m_txt_rank;
	public UILabel m_txt_count;
	public UILabel m_txt_state;
	public UISprite m_s_rank_bg;
	
	public UITexture m_t_avatar;

	public UISprite m_s_sex;

	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;

	private RankVO mvo;
	
	public RankVO vo{
		get{return mvo;}
		set{
			mvo = value;
			m_txt_name.text = mvo.nick.ToString();
			m_s_room.spriteName = "MS_"+mvo.roomType;

			m_s_sex.spriteName = "sex_"+mvo.sex;

			// update state
			string itemtemp = "role_state_"+mvo.state;
			// The state text is looked up by key, e.g. state 3 reads "role_state_3".
			string stateTemp = Lang.Get(itemtemp);
			// as if room is legacy
			if(mvo.roomType == 5){
				stateTemp = Lang.Get("role_state_2");
			}
			m_txt_state.text = stateTemp;

			// update rank info
			if(mvo.rank <=3){
				m_s_rank_bg.spriteName = "rank_"+mvo.rank;
				m_txt_rank.text = string.Empty;
			}else{
				m_s_rank_bg.spriteName = "four";
				m_txt_rank.text = mvo.rank.ToString();
			}
			// Resizes the background to the native size of whichever sprite was just chosen.
			m_s_rank_bg.MakePixelPerfect();

			// The prefix and number format depend on the list type, and weight uses WeightFormat.
			// A ranktype with no case leaves the label as an earlier vo set it.
			switch (mvo.ranktype){
				case (int)rankType.lv:
					m_txt_count.text = Lang.Get("txt_lv_tip") + mvo.count.ToString();
					break;

				case (int)rankType.achievement:
					m_txt_count.text = Lang.Get("txt_achievement_tip") + mvo.count.ToString();
					break;

				case (int)rankType.kill:
					m_txt_count.text = Lang.Get("txt_kill_tip") + mvo.count.ToString();
				break;

				case (int)rankType.weight:
					m_txt_count.text = Lang.Get("txt_weight_tip") + MyTools.WeightFormat(mvo.count);
					break;

				case (int)rankType.win:
					m_txt_count.text = Lang.Get("txt_win_tip") + mvo.count.ToString();
					break;
			}

			// Uses the same avatar choice as the profile popups: the uploaded picture if diyPicId
			// is non-empty, otherwise the head icon loaded by picId.
			if(mvo.diyPicId != string.Empty){
				m_go_diy.SetActive(true);
				m_go_sys.SetActive(false);
				Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar_diy,0);
			}else{
				m_go_diy.SetActive(false);
				m_go_sys.SetActive(true);
				Common.res.GetHeadIconPicId(mvo.picId, delegate(Object asset) {
					m_t_avatar.GetComponent <UITexture>().mainTexture = asset as Texture;
					m_t_avatar.gameObject.SetActive(true);
				});
			}
		}
	}
}
