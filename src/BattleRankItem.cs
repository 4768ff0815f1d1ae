/*
 * Shows one rank-list row: a rank badge, a nickname and a bracketed count. Setting the properties
 * updates the labels at once.
 */
using UnityEngine;


public class BattleRankItem : MonoBehaviour
{
    public UILabel m_txt_rank;
    public UILabel m_txt_nick;
    public UILabel m_txt_num;
    public UISprite m_s_rank_bg;

    private int mNum = 0;
    private long mId = -1L;
    private string mNick = string.Empty;
    private bool isfisrtTime = true;
    

    public long id
    {
        get { return mId; }
        set { mId = value; }
    }

    public string nick
    {
        get { return mNick; }
        set
        {
            mNick = value;
            m_txt_nick.text = mNick;
        }
    }
    public int num
    {
        get { return mNum; }
        set
        {
            mNum = value;
            // Negative counts blank the label; 0 shows "(0)" and 5 shows "(5)".
            if (mNum >= 0)
            {
                m_txt_num.text = "(" + mNum + ")";
            }
            else
            {
                m_txt_num.text = string.Empty;
            }
        }
    }

    public void setRank(int rank)
    {
        // Any rank of 3 or below, including 0 or negative, uses the "rank_"+rank sprite with no
        // number. Higher ranks use the "four" sprite with the number drawn over it.
        if (rank <= 3)
        {
            m_s_rank_bg.spriteName = "rank_" + rank;
            m_txt_rank.text = string.Empty;
            // Pixel-perfect sizing and scaling run only on the first call. The scale then stays at
            // 0.4 or 0.5, whichever branch ran first, even when later ranks cross the 3 boundary.
            if (isfisrtTime == true)
            {
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                isfisrtTime = false;
            }
        }
        else
        {
            m_s_rank_bg.spriteName = "four";
            m_txt_rank.text = rank.ToString();
            if (isfisrtTime == true)
            {
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                isfisrtTime = false;
            }
        }
    }
}
