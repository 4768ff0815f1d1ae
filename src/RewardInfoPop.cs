/*
 * A popup describing one RewardDropVO. OnShow feeds it to the embedded RewardItem, copies that
 * item's name and description into its own labels, and builds the title and type text from a
 * language key chosen by the reward type.
 */
using UnityEngine;

public class RewardInfoPop : GWindow   {
		
		private RewardDropVO mvo;
		
		public UILabel m_txt_title;
		
		public UILabel m_txt_name;
		
		public UILabel m_txt_type;
		
		public UILabel m_txt_info;
		
		public RewardItem m_ritem;
		
		public UnityEngine.GameObject m_s_close;
		
		public UnityEngine.GameObject m_btn_close;
		
		private void Awake()
		{
			UIEventListener.Get(this.m_s_close).onClick = onCloseClick;
			UIEventListener.Get(this.m_btn_close).onClick = onCloseClick;
		}
		
		private void onCloseClick(GameObject go)
		{
			Common.ui.ClosePopUpWinByName(winName);
		}
		
		public override void OnShow(object data = null)
		{
			// With null data nothing is set, so the labels keep whatever the last showing left.
			if (data != null)
			{
				this.mvo = (data as RewardDropVO);
				this.m_ritem.vo = this.mvo;
				// The item's own name label is hidden because the name is shown in m_txt_name
				// instead.
				this.m_ritem.isShowName = false;
				this.m_txt_name.text = this.m_ritem.nameStr;
				this.m_txt_info.text = this.m_ritem.descStr;
				// The key comes from the numeric type; type 3 gives "m_e_type_tip_3", used for the
				// type label and, with m_shuo_ming appended, for the title.
				string key = "m_e_type_tip_" + this.mvo.type;
				this.m_txt_title.text = Lang.Get(key) + Lang.Get("m_shuo_ming");
				this.m_txt_type.text = Lang.Get(key);
			}
		}
		
		public override void OnHide()
		{
			this.mvo = null;
		}
	}
