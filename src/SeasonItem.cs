/*
 * Row view for one season record. Assigning vo fills the labels, switches between the ranked and
 * unranked markers, and reloads the title icon asynchronously into its holder.
 */
using UnityEngine;

public class SeasonItem : MonoBehaviour {

    public UILabel m_txt_title;

    public UILabel m_txt_chenghao;

    public UILabel m_txt_jifen;

    public UILabel m_txt_rank;

    public GameObject m_go_rank;

    public GameObject m_go_no_rank;

    public GameObject m_go_chenghao;


    public SeasonVO mvo;
    public SeasonVO vo
    {
        get { return mvo; }
        set {
            mvo = value;
            // A rank of -1 means unranked: the no-rank marker shows and the rank text is blanked.
            // Any other value, such as 5, is formatted through the rank tip string.
            if (mvo.rank == -1)
            {
                m_go_rank.SetActive(false);
                m_go_no_rank.SetActive(true);
                m_txt_rank.text = string.Empty;
            }
            else
            {
                m_go_rank.SetActive(true);
                m_go_no_rank.SetActive(false);
                m_txt_rank.text = Lang.Get("m_txt_rank_tip", mvo.rank);
            }

            // Old icon children are removed before the load, so a reassigned item shows only its
            // new icon, which appears when the callback runs.
            MyTools.DestroyChildren(m_go_chenghao);
            Common.res.GetSeasonId(vo.localvo.icon,delegate(Object asset) {
                GameObject temp = (GameObject)asset as GameObject;
                Common.res.AddChildNotWindows(this.m_go_chenghao,temp);
            });

            m_txt_jifen.text = mvo.jifen.ToString();
            m_txt_chenghao.text = mvo.localvo.rank;
            m_txt_title.text = Lang.Get("m_season_count_tip",mvo.seasoncount);
        }
    }
}
