/*
 * Shows one broadcast line built from four labels placed side by side and fades it out over two
 * seconds. After those two seconds it passes its own GameObject to the caller's callback so the
 * caller can hide or reuse it.
 */
using UnityEngine;
using System.Collections;

public class MsgBroadcastItem : MonoBehaviour {

    public UILabel m_txt_hunt;
    public UILabel m_txt_dead;
    public UILabel m_txt_msg;
    public UILabel m_txt_msg_tip;
    private GameViewWinMediator.onHideMsgItemCallBack callBack;
    public void disposeItem() {
        m_txt_msg.text = string.Empty;
    }

    public void setItem(string hunt, string dead, string txtInfo, GameViewWinMediator.onHideMsgItemCallBack call) {
        m_txt_hunt.text = hunt;
        m_txt_dead.text = dead;
        m_txt_msg.text = txtInfo;

        // The labels are laid out left to right as hunt, tip, dead, msg, each starting where the
        // previous printed width ends. For example, with start_x 0, hunt 50 wide, tip 20 and dead
        // 40, tip sits at 50, dead at 70 and msg at 110.
        float start_x = m_txt_hunt.transform.localPosition.x;
        float w1 = m_txt_hunt.printedSize.x;
        float w2 = m_txt_dead.printedSize.x;
        float w3 = m_txt_msg_tip.printedSize.x;
        m_txt_msg_tip.transform.localPosition = new Vector3(start_x + w1, m_txt_msg_tip.transform.localPosition.y, m_txt_msg_tip.transform.localPosition.z);
        m_txt_dead.transform.localPosition = new Vector3(start_x + w1 + w3, m_txt_dead.transform.localPosition.y, m_txt_dead.transform.localPosition.z);
        m_txt_msg.transform.localPosition = new Vector3(start_x + w1 + w3 + w2, m_txt_msg.transform.localPosition.y, m_txt_msg.transform.localPosition.z);

        // The alpha goes from 1 to 0 over 2 seconds, which matches the coroutine's wait, so the
        // callback fires as the fade ends.
        TweenAlpha ta = TweenAlpha.Begin(this.gameObject, 2f, 0);
        ta.from = 1;
        callBack = call;
        StartCoroutine(timeOutHide());
    }

    private IEnumerator timeOutHide() {
        yield return new WaitForSeconds(2);
        if (callBack != null) {
            callBack(this.gameObject);
        }
    }
}
