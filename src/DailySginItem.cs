/*
 * One cell of the daily sign grid; assigning vo sets the day label, the reward count text, which
 * status overlays show, and the embedded RewardItem.
 */
using UnityEngine;

public class DailySginItem : MonoBehaviour {
    public UILabel m_txt_day;
    public GameObject m_go_canget;
    public GameObject m_go_notget;
    public GameObject m_go_wqd;
    public GameObject m_go_ylq;
    public UILabel m_txt_num_canget;
    public UILabel m_txt_num_notget;
    public GameObject m_s_curday;

    public RewardItem ritem;

    DailySignVO mvo;
    public DailySignVO vo 
    {
        get { return mvo; }
        set 
        {
            mvo = value;
            m_txt_day.text = Lang.Get("m_day_tip", mvo.day);

			// A forever reward shows the forever label. The coin types eCoinPas and eCoinExp show
			// num followed by the day suffix, and any other type shows x and the number, such as
			// x3.
			if (mvo.local.reward.num == (int)RewardNumType.eRewardNumForver) {
				m_txt_num_canget.text = Lang.Get("txt_day_forever");
				m_txt_num_notget.text = Lang.Get("txt_day_forever");

			}else{
				switch(mvo.local.reward.type){
					case  (int)RewardType.eCoinPas:
					case  (int)RewardType.eCoinExp:
						m_txt_num_canget.text = mvo.local.reward.num + Lang.Get("txt_day");
						m_txt_num_notget.text = mvo.local.reward.num + Lang.Get("txt_day");
						break;
					default:
						m_txt_num_canget.text = "x" + mvo.local.reward.num;
						m_txt_num_notget.text = "x" + mvo.local.reward.num;
						break;
				}
			}

            // Everything is hidden first so a reused cell drops the overlays of its previous
            // state; a state other than 0, 1 or 2 leaves them all hidden.
            m_go_canget.SetActive(false);
            m_go_notget.SetActive(false);
            m_go_wqd.SetActive(false);
            m_go_ylq.SetActive(false);

            m_s_curday.SetActive(false);
            switch (mvo.state)
            {
                case 0://没签
                    // An unsigned cell gets the current-day marker when isCurDay is true, and the
                    // wqd overlay when it is not.
                    m_s_curday.SetActive(mvo.isCurDay);
                    m_go_canget.SetActive(true);
                    m_go_wqd.SetActive(!mvo.isCurDay);
                    break;
                case 1://已签
                    m_go_canget.SetActive(true);
                    m_go_ylq.SetActive(true);
                    break;
                case 2://补签
                    m_go_notget.SetActive(true);
                    break;
            }
            ritem.vo = mvo.local.reward;
            //额外的需要，体力奖励的图片再放大一下
            if (mvo.local.reward.type == 6)
            {
                ritem.m_t_icon.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            else 
            {
                // Resetting to 1 keeps a reused cell from carrying the 0.8 scale over to another
                // reward type.
                ritem.m_t_icon.transform.localScale = Vector3.one;
            }
			ritem.isShowName = false;

        }
    }
}
