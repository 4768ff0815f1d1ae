/*
 * One day row of the seven-day list, filled entirely in the vo setter: the day label, the state
 * text and button, and a grid of SevenReward children.
 */
using UnityEngine;

public class SevenItem : MonoBehaviour {
	public UILabel m_txt_day;
	public UILabel m_txt_state;
	public GameObject m_btn_state;
	public UIGrid m_grid_list;
	private SevenVO mvo;
	public SevenVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;
			m_txt_day.text = Lang.Get ("m_sevenday_day_tip", mvo.day);
			// States -1 and 1 disable the button and 0 enables it; any other value leaves the text
			// and the button unchanged.
			switch (mvo.state) {
			case -1:
				m_txt_state.text = Lang.Get("m_state_wdc_tip");
				m_btn_state.GetComponent<UIButton>().isEnabled=false;
				break;
			case 0:
				m_txt_state.text = Lang.Get("m_state_klq_tip");
				m_btn_state.GetComponent<UIButton>().isEnabled=true;
				break;
			case 1:
				m_txt_state.text = Lang.Get("m_state_ylq_tip");
				m_btn_state.GetComponent<UIButton>().isEnabled=false;
				break;
			}
			// Rebuilds the reward grid. First-time rewards are added after the normal ones only
			// when isFirst is set, and each child gets UIDragScrollView so drags over it still
			// scroll the list.
			MyTools.DestroyChildren (m_grid_list.gameObject);
			for (int i = 0; i < mvo.local.rewardList.Count; i++) {
				SevenReward sReward = Common.res.AddChildLocal (m_grid_list.gameObject, "UI/Activity/SevenReward").GetComponent<SevenReward>();
				sReward.vo=mvo.local.rewardList[i];
				sReward.gameObject.AddComponent<UIDragScrollView>();
			}
			
			if (vo.isFirst) {
				for (int i = 0; i < mvo.local.firstRewardList.Count; i++) {
					SevenReward sReward = Common.res.AddChildLocal (m_grid_list.gameObject, "UI/Activity/SevenReward").GetComponent<SevenReward>();
					sReward.vo = mvo.local.firstRewardList [i];
					sReward.gameObject.AddComponent<UIDragScrollView>();
				}
				
			}
			m_grid_list.repositionNow = true;
		}
	}
}
