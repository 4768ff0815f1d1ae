/*
 * Fills one row of a battle result list from a BattleOverVO: rank badge, sex icon, team and nick
 * side by side, score, kills, exp, coin, avatar and row background. All of this runs in the vo
 * setter, so needCenter must be set before vo for the centering to apply.
 */
using UnityEngine;

public class BattleOverItem : MonoBehaviour {
	public UILabel m_txt_rank;
	public UILabel m_txt_nick;
	public UILabel m_txt_team;
	public UILabel m_txt_score;
	public UILabel m_txt_kill;
	public UILabel m_txt_exp;
	public UILabel m_txt_coin;
	public UITexture m_t_avatar;
	public UISprite m_s_rank_bg;
	public UISprite m_s_sex;
	public UISprite m_s_bg;
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;


	public GameObject m_go_tame_name;
	private bool mNeedCenter;
	public bool needCenter {
		set {
			mNeedCenter = value;
		}
	}
	private BattleOverVO mvo;
	public BattleOverVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;
			// Ranks 1 to 3 use their own badge sprite and no number; rank 5, for example, uses the
			// shared badge with the text 5.
			if(mvo.rank<=3){
				m_s_rank_bg.spriteName="rank_"+mvo.rank;
				m_txt_rank.text=string.Empty;
			}else{
				m_s_rank_bg.spriteName="four";
				m_txt_rank.text=mvo.rank.ToString();
			}
			if(m_s_sex!=null){
				m_s_sex.spriteName="sex_"+mvo.sex;
			}
			m_s_rank_bg.MakePixelPerfect();
			m_txt_team.text=mvo.teamName;
			m_txt_nick.text=mvo.nick.ToString();
			float teamx=m_txt_team.transform.localPosition.x;
			float wNick=m_txt_team.printedSize.x;
			float wTeam=m_txt_nick.printedSize.x;
			// Puts the nick label on the team label's row, offset from the team label's x by a
			// printed width, so the two read as one line.
			m_txt_nick.transform.localPosition=new Vector3(teamx+wNick,m_txt_team.transform.localPosition.y,m_txt_team.transform.localPosition.z);
			// When centering is on, the whole name group is shifted left by half the two printed
			// widths so that it sits around the origin.
			if(mNeedCenter){
				m_go_tame_name.transform.localPosition=new Vector3(-(wTeam+wNick)/2,0,0);
			}
			m_txt_score.text=MyTools.WeightFormat((int)mvo.score);
			m_txt_kill.text=mvo.killnum.ToString();
			m_txt_exp.text=mvo.exp.ToString();
			m_txt_coin.text=mvo.coin.ToString();

			// A non-empty custom picture id is loaded asynchronously into the custom avatar;
			// otherwise the built-in head icon is fetched by picId and shown when its callback
			// runs.
			if(mvo.diyPicId!=string.Empty){
				m_go_diy.SetActive(true);
				m_go_sys.SetActive(false);
				Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy,(int)WWW_TYPE.BALL_AVATAR);
			}else{
				m_go_diy.SetActive(false);
				m_go_sys.SetActive(true);
				Common.res.GetHeadIconPicId(mvo.picId,(asset)=>{
					m_t_avatar.GetComponent<UITexture>().mainTexture=asset as Texture;
					m_t_avatar.gameObject.SetActive(true);
				});
			}


			if(m_s_bg!=null){
				if(mvo.bgId==1){
					m_s_bg.spriteName="jn k";
				}else{
					m_s_bg.spriteName="baidi";
				}
			}
		}
	}
}
