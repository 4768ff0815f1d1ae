/*
 * List cell for a MsgVO: a shortened info text, the message time as HH:mm, and a new-marker driven
 * by isNew.
 */
using UnityEngine;
using System.Globalization;

public class MsgItem : UIScrollViewLooperElement
{
	public UILabel m_txt_time;
	public UILabel m_txt_info;
	public GameObject m_s_isnew;
	public GameObject m_btn_del;

	private MsgVO mMsgVO;

	public override object vo {
		get {
			return mMsgVO;
		}
		set {
			mMsgVO = value as MsgVO;
			// A 15-character text shows its first 11 characters plus "..."; 11 or fewer are shown
			// whole.
			if (mMsgVO.info.Length > 11) {
				m_txt_info.text = mMsgVO.info.Substring (0, 11) + "...";
			} else {
				m_txt_info.text = mMsgVO.info;
			}
			
			CultureInfo info = CultureInfo.InvariantCulture;
			// InvariantCulture keeps the time format independent of the device locale.
			m_txt_time.text = MyTools.ConvertIntToDatetime(mMsgVO.msgtime).ToString ("HH:mm",info);
			setIsNew();
		}
	}

	public void setIsNew ()
	{
		m_s_isnew.SetActive (mMsgVO.isNew);
	}
}
