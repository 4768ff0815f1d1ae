/*
 * Fills one rank row from a ZanRankVO: name, state, optional sex icon, rank badge, avatar, count
 * and an optional gained amount.
 */
using UnityEngine;

/// <summary>
/// 赞ui
/// </summary>
public class ZanRankItem : MonoBehaviour
{
    public UILabel m_txt_name;
    public UILabel m_txt_rank;
    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;
    public UISprite m_s_rank_bg;
    public UITexture m_t_avatar;
    public UISprite m_s_sex;
    public UILabel m_txt_state;
    public UILabel m_txt_num;
    public UILabel m_txt_add;
    public GameObject m_go_add;
    private bool mIsShowAdd;

    /// <summary>
    /// Set-only. setAdd does nothing until vo is assigned, and the vo setter calls setAdd again, so
    /// the flag takes effect in either order.
    /// </summary>
    public bool isShowAdd { set
    {
        mIsShowAdd = value;
        setAdd();
    }
    }

    private ZanRankVO mvo;

    public ZanRankVO vo
    {
        get { return mvo; }
        set
        {
            mvo = value;

            m_txt_name.text = mvo.nick.ToString();

            string stateKey = "role_state_" + mvo.state;
            string stateTip = Lang.Get(stateKey);
            // roomType 5 overrides the state key with role_state_2.
            if (mvo.roomType == 5)
            {
                stateTip = Lang.Get("role_state_2");
            }
            m_txt_state.text = stateTip;

            // The sex sprite and count label are null-checked, so prefabs without them can use
            // this component.
            if (m_s_sex != null)
            {
                m_s_sex.spriteName = "sex_" + mvo.sex;
            }

            // A negative rank hides the badge. Ranks up to 3 use their own sprite with no number,
            // so rank 2 uses rank_2. Higher ranks use the four sprite with the number, so rank 7
            // shows 7.
            if (mvo.rank < 0)
            {
                m_s_rank_bg.gameObject.SetActive(false);
                m_txt_rank.gameObject.SetActive(false);
            }
            else
            {
                m_s_rank_bg.gameObject.SetActive(true);
                m_txt_rank.gameObject.SetActive(true);
                if (mvo.rank <= 3)
                {
                    m_s_rank_bg.spriteName = "rank_" + mvo.rank;
                    m_txt_rank.text = string.Empty;
                }
                else
                {
                    m_s_rank_bg.spriteName = "four";
                    m_txt_rank.text = mvo.rank.ToString();
                }

            }

            m_s_rank_bg.MakePixelPerfect();

            // A non-empty diyPicId loads that image through imgDownload into the diy avatar;
            // otherwise the head icon for picId loads asynchronously into the system avatar.
            if (mvo.diyPicId != string.Empty)
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 0);
            }
            else
            {
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
                Common.res.GetHeadIconPicId(mvo.picId, delegate(UnityEngine.Object asset)
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }

            if (m_txt_num != null)
            {
                m_txt_num.text = "x" + mvo.count;
            }

            setAdd();
        }
    }

    private void setAdd()
    {
        if (mvo != null)
        {
            m_go_add.SetActive(mIsShowAdd);
            if (mIsShowAdd)
            {
                m_txt_add.text = "+" + mvo.add;
            }
            else
            {
                m_txt_add.text = string.Empty;
            }
        }
    }
}
