/*
 * Fills one row of a game record list from a GameRecordVO. Assigning vo writes sex, weight and
 * kill to the widgets, picks a rank badge, and shows either a custom or a system avatar.
 */
using UnityEngine;

public class GameRecordItem : MonoBehaviour
{
    public UILabel m_txt_rank;
    public UISprite m_s_rank_bg;
    public UITexture m_t_avatar;
    public UISprite m_s_sex;
    public UILabel m_txt_count;
    public UILabel m_txt_kill;
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;

    private GameRecordVO mvo;

    public GameRecordVO vo
    {
        get
        {
            return mvo;
        }

        set
        {
            mvo = value;
            m_txt_rank.text = mvo.nickname.ToString();
			m_s_sex.spriteName = "sex_" + mvo.sex;
			m_txt_count.text = mvo.weight.ToString();
			m_txt_kill.text = mvo.kill.ToString();
			// Ranks of 3 or below get their own badge sprite with an empty label, so rank 2 gives
			// "rank_2". Higher ranks share the "four" sprite and print the number.
			if(mvo.rank <= 3) {
				m_s_rank_bg.spriteName = "rank_" + mvo.rank;
				m_txt_rank.text = string.Empty;
			} else {
				m_s_rank_bg.spriteName = "four";
				m_txt_rank.text = mvo.rank.ToString();
			}
			// Resizes the badge to the chosen sprite's own size.
			m_s_rank_bg.MakePixelPerfect();
			// A non-empty diyPicId hides the system avatar and loads the custom picture
			// asynchronously.
			if(mvo.diyPicId != string.Empty) {
				m_go_diy.SetActive(true);
				m_go_sys.SetActive(false);
				Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 0);
			} else {
				m_go_diy.SetActive(false);
				m_go_sys.SetActive(true);
				// The avatar is shown only inside the callback, after its texture is set.
				Common.res.GetHeadIconPicId(mvo.picId, asset =>
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });			
			}
        }
    }
}
