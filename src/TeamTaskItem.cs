/*
 * Shows a team task's title, its "current/max" progress text, and a slider set to the completed
 * fraction.
 */
using UnityEngine;

public class TeamTaskItem : MonoBehaviour
{
    public UILabel m_txt_title;
    public UILabel m_txt_jindu;
    public UISlider m_jindu_bar;

    private TeamTaskVO mvo;
    public TeamTaskVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            m_txt_title.text = mvo.localvo.title;
            m_txt_jindu.text = mvo.curNum + "/" + mvo.localvo.maxNum + Lang.Get("m_ci_tip");
            // Multiplying by 1f avoids integer division, so 3 of 10 gives 0.3 instead of 0.
            m_jindu_bar.value = mvo.curNum * 1f / mvo.localvo.maxNum;
        }
    }
}
