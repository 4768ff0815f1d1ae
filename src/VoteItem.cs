/*
 * Row in the vote list; assigning vo fills the title, a shortened voted-content text and the
 * status marks. Voted and not-voted icons follow isVoted. The tips are all hidden first, then
 * either the expired tip or one voted/not-voted tip is shown.
 */
using UnityEngine;

public class VoteItem : MonoBehaviour
{
    public UILabel m_txt_title;
    public GameObject m_go_wtp;
    public GameObject m_go_ytp;
    public GameObject m_go_wtp_tip;
    public GameObject m_go_ytp_tip;
    public GameObject m_go_over_tip;

    public UILabel m_txt_votecontent;

    private VoteVO mvo;
    public VoteVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            m_txt_title.text = mvo.title;
            // Longer text is cut to its first 3 characters plus "...", so "ABCDE" becomes
            // "ABC...".
            if (mvo.voteedContent.Length <= 3)
            {
                m_txt_votecontent.text = mvo.voteedContent;
            }
            else
            {
                m_txt_votecontent.text = mvo.voteedContent.Substring(0, 3) + "...";
            }
            m_go_ytp.SetActive(mvo.isVoted);
            m_go_wtp.SetActive(!mvo.isVoted);
            m_go_over_tip.SetActive(false);
            m_go_wtp_tip.SetActive(false);
            m_go_ytp_tip.SetActive(false);
            // An expired vote shows only the expired tip, whether or not it was voted.
            if (mvo.isOver)
            {
                m_go_over_tip.SetActive(true);
            }
            else
            {
                m_go_ytp_tip.SetActive(mvo.isVoted);
                m_go_wtp_tip.SetActive(!mvo.isVoted);
            }
        }
    }
}
