/*
 * Row view for one season leaderboard entry. Assigning vo fills the name, sex sprite, title icon,
 * rank badge, points and avatar, then applies the isShowAdd mode. Setting isShowAdd on its own
 * re-runs setAdd, which swaps the title and points labels for a "+addcount" label.
 */
using UnityEngine;

public class SeasonRankItem : MonoBehaviour {

    public UILabel m_txt_name;

    public UILabel m_txt_rank;

    public UILabel m_txt_jifen;

    public UILabel m_txt_title;

    public GameObject m_go_chenghao;

    public UISprite m_s_rank_bg;

    public UITexture m_t_avatar;

    public UISprite m_s_sex;

    public GameObject m_go_diy;

    public GameObject m_go_sys;

    public UITexture m_t_avatar_diy;


    public UILabel m_txt_add;


    private bool mIsShowAdd=false;
    /// <summary>
    /// Write-only switch. Its value is also reapplied each time vo is assigned, so the two setters
    /// can be used in either order once vo is set.
    /// </summary>
    public bool isShowAdd
    {
        set { 
            mIsShowAdd = value;
            setAdd();
        }
    }

    private SeasonRankVO mvo;
    public SeasonRankVO vo
    {
        get { return mvo; }
        set {
            mvo = value;
            m_txt_name.text = mvo.nick.ToString();
            if (m_s_sex != null)
            {
                // m_s_sex may be left unassigned on the prefab. The sprite name is built from the
                // sex value, for example sex 1 gives "sex_1".
                m_s_sex.spriteName = "sex_" + mvo.sex;
            }

            MyTools.DestroyChildren(m_go_chenghao);
            Common.res.GetSeasonId(mvo.localvo.icon, delegate(Object asset) {
                GameObject temp = (GameObject)asset as GameObject;
                Common.res.AddChildNotWindows(this.m_go_chenghao,temp);
            });

            // Negative ranks hide the badge and number. Ranks from 0 to 3 use one sprite per rank
            // with empty text, for example "rank_2". Higher ranks, for example 12, share the
            // "four" sprite and show "12" as text.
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
                    m_s_rank_bg.spriteName = "rank_"+mvo.rank;
                    m_txt_rank.text=string.Empty;
                }else{
                    m_s_rank_bg.spriteName = "four";
                    m_txt_rank.text=mvo.rank.ToString();
                }
            }
            
            // The badge is resized to its current sprite's native size because the sprite name may
            // have just changed.
            m_s_rank_bg.MakePixelPerfect();

            m_txt_jifen.text = "x"+mvo.jifen.ToString();
            m_txt_title.text = mvo.localvo.rank;


            // A non-empty diyPicId means a custom avatar that is downloaded into the custom
            // texture. Otherwise the system group is shown and the head icon for picId loads
            // asynchronously.
            if(mvo.diyPicId!=string.Empty)
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar_diy,0);
            }else{
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
                Common.res.GetHeadIconPicId(mvo.picId, delegate(Object asset) {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = (Texture)asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }
            setAdd();

        }
    }

    /// <summary>
    /// With the add mode on, title and points are hidden and only "+addcount" shows, for example
    /// "+3". With it off, the add text is blanked and both labels return.
    /// </summary>
    void setAdd()
    {
        if(mIsShowAdd)
        {
            m_txt_add.text = "+"+mvo.addcount;
            m_txt_title.gameObject.SetActive(false);
            m_txt_jifen.gameObject.SetActive(false);
        }else{
            m_txt_add.text = string.Empty;
            m_txt_title.gameObject.SetActive(true);
            m_txt_jifen.gameObject.SetActive(true);
        }
    }
}
