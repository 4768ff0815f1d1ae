/*
 * Chest-opening popup that plays a coin or rmb chest animation, then reveals the rewards one at a
 * time and offers to open again or to buy. OnShow takes a ChestVO, updateVO starts the chest
 * animation, and after two seconds the waitTime coroutine slides the chest up and builds the
 * reward list. TweenNext takes items off tweenList and scales each one in; a showcased reward
 * pauses the chain by opening RewardPopWin, whose close sends vv_show_next_reward to resume it.
 * isCanClose and isGeting block closing and new requests until the reveal finishes and no request
 * is pending.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Game.FrameWork.Interfaces;

public class RewardListPopWinMediator : GWindow, INoticeResponder {
	private ActivityModel mActivityModel;
	public UIScrollView m_scollview;
	public UIGrid m_list_grid;

	public SkeletonAnimation spine_baoxiang_coin;
	public SkeletonAnimation spine_baoxiang_rmb;

	public GameObject m_go_baoxiang;
	public ParticleScaler m_p_scale_coin;
	public ParticleScaler m_p_scale_rmb;

	public GameObject m_baoxiang_coin;
	public GameObject m_baoxiang_rmb;

	public GameObject m_baoxiang_coin_effect;
	public GameObject m_baoxiang_rmb_effect;

	public GameObject m_btn_close;
	public GameObject m_btn_buy;
	public GameObject m_btn_get;

	public UILabel m_txt_get_count;
	public UILabel m_txt_cost;

	public UISprite m_s_type;
	public GameObject m_close;

	public GameObject m_go_info;

	private InfoModel mInfoModel;

	/// <summary>
	/// Set while an open or buy request is pending; it is cleared when the reveal finishes or the
	/// buy fails.
	/// </summary>
	private bool isGeting = false;
	/// <summary>
	/// Stays false from updateVO until every reward has been revealed, so the window can't be
	/// closed or used again mid-animation.
	/// </summary>
	private bool isCanClose = false;
	private ChestVO mvo;

	private IList<string> _noticeList = new string[] { "vv_show_next_reward", "mv_get_magic_box_succ", "mv_buy_magic_box_succ", "mv_buy_magic_box_fail" };

	void Awake ()
	{
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		mActivityModel = Common.facade.RetrieveModel ("ActivityModel") as ActivityModel;
		UIEventListener.Get (m_btn_close).onClick = onCloseClick;
		UIEventListener.Get (m_btn_buy).onClick = onGetClcik;
		UIEventListener.Get (m_btn_get).onClick = onGetClcik;
	}

	private void onGetClcik (GameObject go)
	{
		if (isCanClose == false)
			return;
		if (isGeting == true)
			return;
		if (mvo != null) {
			// An rmb chest with none held must be bought, so the balance is checked and then a
			// confirm dialog is shown; any other case requests the box at once.
			if (mvo.local.type == 1&&mvo.num<=0){
				if(mInfoModel.selfRoleVO.rmb<mvo.local.price){
					Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("rmb_less_tip"));
					return;
				}
				Alert.ShowAlert(callRoleRmb,Lang.Get("m_buy_chest_tip",mvo.local.price),false,false);
			}else{
				mActivityModel.DoBuyMagicBoxAsk(mvo.id);
				isGeting = true;
			}

		}
	}
	/// <summary>
	/// Only a confirmed dialog (1) sends the request and marks it pending.
	/// </summary>
	private void callRoleRmb(int isOk) {
		if (isOk == 1) {
			mActivityModel.DoBuyMagicBoxAsk(mvo.id);
			isGeting = true;
		}
	}
	private void onCloseClick (GameObject go)
	{
		if (isCanClose == false)
			return;
		if (isGeting == true)
			return;
		Common.ui.ClosePopUpWinByName (winName);
	}

	private void updateList ()
	{
		m_scollview.ResetPos ();
		// Drops items left over from an earlier reveal; each new item starts hidden until
		// TweenNext shows it.
		tweenList.Clear ();
		MyTools.DestroyChildren (m_list_grid.gameObject);
		for (int i = 0; i < mActivityModel.rewardList.Count; i++) {
			RewardDropVO vo = mActivityModel.rewardList [i];
			ItemReward reward = Common.res.AddChildLocal (m_list_grid.gameObject, "UI/Evolve/ItemReward").GetComponent<ItemReward> ();
			reward.vo = vo;
			reward.gameObject.SetActive (false);
			tweenList.Add (reward);
		}

		m_list_grid.repositionNow = true;
		TweenNext ();
	}
	private List<ItemReward> tweenList = new List<ItemReward> ();
	private void TweenNext ()
	{
		if (tweenList.Count > 0) {
			ItemReward reward = tweenList [0];
			// Scales each item from zero to 0.7 over 0.2 seconds.
			TweenScale scale = TweenScale.Begin (reward.gameObject, .2f, new Vector3 (.7f, .7f, 0.7f));
			scale.from = Vector3.zero;


			reward.gameObject.SetActive (true);
			tweenList.RemoveAt (0);

			// Items (type 1) are marked for the showcase by quality: above 1 from a coin chest,
			// above 2 from an rmb chest. For example, quality 2 is showcased from a coin chest but
			// not from an rmb chest.
			if (reward.vo.type == 1) {
				ItemStaticVO temp = StaticDataModel.mStaticItemDic [reward.vo.id];

				if(mvo.local.type==0&&temp.quality>1){
					reward.vo.isShow=true;
				}else if(mvo.local.type==1&&temp.quality>2){
					reward.vo.isShow=true;
				}
			}
			// A showcased reward hides the chest and opens RewardPopWin without chaining, so the
			// next item comes only from vv_show_next_reward; otherwise the tween's finish calls
			// TweenNext for the next item.
			if (reward.vo.isShow) {
				List<RewardDropVO> rs = new List<RewardDropVO> ();
				rs.Add (reward.vo);
				m_go_baoxiang.SetActive (false);
				Common.ui.OpenPopUpWindow ("UI/Activity/RewardPopWin", rs, false);
			}  else {
				scale.callWhenFinished = "TweenNext";
				scale.eventReceiver = gameObject;
			}
		} else {
			// With the list empty the reveal is over, so closing and new requests are allowed
			// again.
			isCanClose = true;
			isGeting = false;
		}

	}

	#region INoticeResponder implementation
	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case "vv_show_next_reward":
			onShowNextReward();
			break;
		case "mv_get_magic_box_succ":
			ongetSucc();
			break;
		case "mv_buy_magic_box_succ":
			onBuySucc();
			break;
		case "mv_buy_magic_box_fail":
			isGeting=false;
			break;
		}
	}
	private void onBuySucc(){
		// A successful purchase replays the whole chest animation and reward reveal.
		updateVO();
	}
	private void ongetSucc(){

		// Replaces mvo with the matching chest from the model's refreshed list, so the buttons
		// show the new count; if no id matches, the old mvo stays.
		for (int i = 0; i < mActivityModel.chestList.Count; i++) {
			ChestVO vo = mActivityModel.chestList [i];
			if(vo.id==mvo.id){
				mvo=vo;
				break;
			}
		}
		updateBtn ();
	}
	private void updateBtn ()
	{
		// With boxes held, the open button shows the count; with none, the buy button shows the
		// price.
		if (mvo.num > 0) {
			m_txt_get_count.text = Lang.Get ("m_open_tip", mvo.num);
			m_btn_get.SetActive (true);
			m_btn_buy.SetActive (false);
		} else {
			m_btn_get.SetActive (false);
			m_btn_buy.SetActive (true);
			m_txt_cost.text = mvo.local.price.ToString ();
		}

		if (mvo.local.type == 0) {
			m_s_type.spriteName = "jinb";
		} else if (mvo.local.type == 1) {
			m_s_type.spriteName = "zuans";
		}
		m_s_type.MakePixelPerfect ();
	}
	private void onShowNextReward(){
		m_go_baoxiang.SetActive (true);
		TweenNext ();
	}
	#endregion
	public override void OnShow (object data = null)
	{
		// Without data nothing is set up. With a chest, mv_chest_hide_change is sent with true
		// (OnHide sends false) and the animation starts.
		if(data!=null){
		Common.facade.SendNotification("mv_chest_hide_change",true);
		mvo=(ChestVO)data;
		updateVO();
		}
	}
	private void updateVO ()
	{
		isCanClose=false;
		if (mvo.local.type == 0) {
			m_baoxiang_coin.SetActive (true);
			m_baoxiang_rmb.SetActive (false);;
		} else {
			m_baoxiang_rmb.SetActive (true);
			m_baoxiang_coin.SetActive (false);;
		}

		playBaoxiang ();
		updateBtn ();
	}
	private void playBaoxiang ()
	{
		// Puts the chest back at the centre, since waitTime moves it up to y 200.
		m_go_baoxiang.transform.localPosition = new Vector3 (0, 0, 0);
		playAgain ();
		if (mvo.local.type == 0) {
			m_p_scale_coin.particleScale = 0.5f;
			m_p_scale_coin.updatescale ();
			spine_baoxiang_coin.Reset();
			spine_baoxiang_coin.GetComponent<MeshRenderer>().sortingOrder=5000;

		} else {
			m_p_scale_rmb.particleScale = 0.5f;
			m_p_scale_rmb.updatescale ();
			spine_baoxiang_rmb.Reset();
			spine_baoxiang_rmb.GetComponent<MeshRenderer>().sortingOrder=5000;
		}

		m_go_info.SetActive (false);
		m_go_baoxiang.SetActive (true);
		// Started by name so that OnHide can stop it with the same name.
		StartCoroutine ("waitTime");
	}
	IEnumerator waitTime() {
		// After two seconds the particles shrink from 0.5 to 0.2, the effect is hidden during the
		// 0.5 second slide to y 200, and finishTw shows it again at the new spot.
		yield return new WaitForSeconds (2);
		if (mvo.local.type == 0) {
			m_p_scale_coin.particleScale = 0.2f;
			m_p_scale_coin.updatescale ();
			m_baoxiang_coin_effect.SetActive (false);
		} else {
			m_p_scale_rmb.particleScale = 0.2f;
			m_p_scale_rmb.updatescale ();
			m_baoxiang_rmb_effect.SetActive (false);
		}
		TweenPosition tp = TweenPosition.Begin (m_go_baoxiang, 0.5f,new Vector3(0,200,0));
		tp.eventReceiver = gameObject;
		tp.callWhenFinished = "finishTw";
		m_go_info.SetActive (true);
		updateList ();
	}
	private void playAgain(){
		ParticleSystem[] parts = null;
		if (mvo.local.type == 0) {
			// Turning the effect off and on and calling Play on each child particle system
			// restarts it from the beginning.
			m_baoxiang_coin_effect.SetActive (false);
			m_baoxiang_coin_effect.SetActive (true);
			parts = m_baoxiang_coin_effect.GetComponentsInChildren<ParticleSystem> ();
		} else {
			m_baoxiang_rmb_effect.SetActive (false);;
			m_baoxiang_rmb_effect.SetActive (true);
			parts = m_baoxiang_rmb_effect.GetComponentsInChildren<ParticleSystem> ();
		}
		foreach (ParticleSystem pa in parts) {
			pa.Play();
		}
	}
	private void finishTw(){
		if (mvo.local.type == 0) {
			m_p_scale_coin.particleScale = 0.2f;
			m_p_scale_coin.updatescale ();
			m_baoxiang_coin_effect.SetActive (true);
		} else {
			m_p_scale_rmb.particleScale = 0.2f;
			m_p_scale_rmb.updatescale ();
			m_baoxiang_rmb_effect.SetActive (true);
		}
	}
	public override void OnHide ()
	{
		Common.facade.SendNotification("mv_chest_hide_change",false);
		m_baoxiang_coin.SetActive (false);
		m_baoxiang_rmb.SetActive (false);
		// Restores the 0.5 particle scale that the next playBaoxiang starts from.
		m_p_scale_coin.particleScale = 0.5f;
		m_p_scale_rmb.particleScale = 0.5f;
		isCanClose = false;
		m_go_baoxiang.SetActive (false);
		m_scollview.ResetPos ();
		StopCoroutine ("waitTime");
		MyTools.DestroyChildren (m_list_grid.gameObject);
	}
	void Update(){
		// Reapplies sorting order 5000 to the shown chest's renderer every frame.
		if (mvo.local.type == 0) {
			spine_baoxiang_coin.GetComponent<MeshRenderer>().sortingOrder=5000;
		} else {
			spine_baoxiang_rmb.GetComponent<MeshRenderer>().sortingOrder=5000;
		}
	}
}
