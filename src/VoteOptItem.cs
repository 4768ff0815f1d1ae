/*
 * Row for one vote option. The vo setter shows the content, the selection mark and votenum
 * followed by "%", for example 40 becomes "40%". Both setters apply the voted-or-over flag to the
 * percentage label, so the label is correct whichever property is assigned last.
 */
using UnityEngine;

public class VoteOptItem : MonoBehaviour
{
    public UILabel m_txt_content;
    public GameObject m_s_select;

    public UILabel m_txt_voted;

    private VoteOptVO mvo;
    public VoteOptVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            m_txt_content.text = mvo.content;
            m_s_select.SetActive(mvo.isSelect);
            m_txt_voted.text = mvo.votenum + "%";
            // Uses the current flag, which still holds the previous value if isVotedorOver has not
            // yet been set.
            m_txt_voted.gameObject.SetActive(mIsVoted_or_Over);
        }
    }

    private bool mIsVoted_or_Over;
    public bool isVotedorOver 
    {
        get
        {
            return mIsVoted_or_Over;
        }
        set
        {
            mIsVoted_or_Over = value;
            m_txt_voted.gameObject.SetActive(mIsVoted_or_Over);
        }
    }
}
