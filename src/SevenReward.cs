/*
 * Forwards the reward to RewardItem and toggles the first-time marker by isFirst, which is skipped
 * for null.
 */
using UnityEngine;

public class SevenReward : MonoBehaviour {
	private RewardDropVO mvo;
	public GameObject m_go_first;
	public RewardItem ritem;
	public RewardDropVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;
			ritem.vo=mvo;
			if(mvo==null){
				return;
			}
			m_go_first.SetActive(mvo.isFirst);
		}
	}
}
