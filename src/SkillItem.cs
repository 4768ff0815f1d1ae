/*
 * Shows a skill icon with a countdown in whole seconds, recomputed every frame until it runs out.
 */
using UnityEngine;

public class SkillItem : MonoBehaviour {
    public UILabel m_txt_time;
    public UISprite m_icon;
    SkillInfoVO mvo;
    public SkillInfoVO vo {
        get { return mvo; }
        set {
            mvo = value;
            Debug.Log("++++++++++++++++++++++++" + mvo.time);
            // The sprite name is "skill" followed by the id; for example, id 3 gives "skill3".
            m_icon.spriteName = "skill" + mvo.skillId;
            m_icon.MakePixelPerfect();
            setLastTime();
        }
    }
    private int lastTime = 0;
    private bool isLastReward = false;
    void Update() {
        if (isLastReward) {
            if (lastTime > 0) {
                setLastTime();
            } else {
                m_txt_time.text = string.Empty;
                isLastReward = false;
            }
        }
    }

    private void setLastTime() {
        // Remaining time is the skill time minus the seconds elapsed since timeTick. For example,
        // time 30, timeTick 100 and realtimeSinceStartup 110.7 give (int)19.3 = 19, shown as
        // "19S".
        lastTime = (int)(mvo.time - (Time.realtimeSinceStartup - mvo.timeTick));
        isLastReward = true;
        m_txt_time.text = lastTime + "S";
    }
}
