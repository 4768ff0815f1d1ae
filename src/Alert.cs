/*
 * Shows a message with OK and Cancel buttons and returns the choice as 1 or 0 through a callback.
 * ShowAlert packs the settings into a Hashtable. The istop flag picks where the window opens: the
 * system top layer or the ordinary popup stack. OnShow stores that flag, so the close path later
 * matches the open path. Button captions default to localized OK/Cancel texts.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// 提示模块
/// 
/// </summary>
public class Alert : GWindow
{
	public UILabel m_txt_content;
	public GameObject m_btn_ok;
	public GameObject m_btn_cancel;
	private string txt_content = string.Empty;
	private string txt_btn_ok  = string.Empty;
	private string txt_btn_cancel = string.Empty;
	private AlertResultHandler callBack;
	private bool isTop;
	private bool isLeft;

	void Awake(){
		UIEventListener.Get(m_btn_ok.gameObject).onClick = onOkClick;
		UIEventListener.Get(m_btn_cancel.gameObject).onClick = onCancelClick;
	}
	
	public override void OnShow(object data){
		Hashtable tb = data as Hashtable;
		callBack = tb ["callBack"] as AlertResultHandler;
		txt_content = tb ["txt_content"] as string;
		txt_btn_ok = tb ["btn_ok"] as string;
		txt_btn_cancel = tb ["btn_cancel"] as string;
		// These direct casts throw if the keys are absent; both ShowAlert overloads always add
		// them.
		this.isTop = (bool)tb ["istop"];
		this.isLeft = (bool)tb ["isLeftBtn"];

		m_txt_content.text = txt_content;
		
		m_btn_ok.GetComponentInChildren<UILabel>().text = txt_btn_ok;
		m_btn_cancel.GetComponentInChildren<UILabel>().text = txt_btn_cancel;

		// With isLeft true, OK sits at x = -110 and Cancel at 110; otherwise the two positions
		// swap.
		if(isLeft){
			m_btn_cancel.transform.localPosition = new Vector3(110,-80,0);
			m_btn_ok.transform.localPosition = new Vector3(-110,-80,0);
		}else{
			m_btn_cancel.transform.localPosition = new Vector3(-110,-80,0);
			m_btn_ok.transform.localPosition = new Vector3(110,-80,0);
		}
	}
	
	private void onCancelClick(GameObject go){
		if(callBack != null){
			callBack(0);
		}
		// Closes the window through the same route ShowAlert used to open it, chosen by the stored
		// isTop.
		if(isTop) {
			Common.ui.CloseSysPopupWin("UI/Common/Alert");
		} else {
			Common.ui.ClosePopUpWinByName(winName);
		}
	}
	
	private void onOkClick(GameObject go){
		if(callBack != null){
			callBack(1);
		}
		if(isTop) {
			Common.ui.CloseSysPopupWin("UI/Common/Alert");
		} else {
			Common.ui.ClosePopUpWinByName(winName);
		}
	}
	
	public override void OnHide(){
		// Dropping the callback stops a later click on a hidden window from reaching the previous
		// caller.
		callBack = null;
		txt_content = string.Empty;
		m_txt_content.text = string.Empty;
		txt_btn_ok = string.Empty;
		txt_btn_cancel = string.Empty;
	}
	
	public delegate void AlertResultHandler(int isOk);

	public static void ShowAlert(AlertResultHandler callBack, string txt_content,bool istop=false,bool isLeftBtn=false){
		ShowAlert(callBack,txt_content,Lang.Get("txt_btn_ok"), Lang.Get("txt_btn_cancel"),istop,isLeftBtn);
	}

	public static void ShowAlert(AlertResultHandler callBack, string txt_content, string btn_ok_txt, string btn_cancel_txt,bool istop=false,bool isLeftBtn=false){
		Hashtable data = new Hashtable();
		data.Add("callBack", callBack);
		data.Add("txt_content", txt_content);
		data.Add("btn_ok", btn_ok_txt);
		data.Add("btn_cancel", btn_cancel_txt);
		data.Add("istop",istop);
		data.Add("isLeftBtn",isLeftBtn);
		if(istop) {
			Common.ui.OpenSysPopupWin("UI/Common/Alert", Common.ui.sysTopLayer, data);
		} else {
			Common.ui.OpenPopUpWindow("UI/Common/Alert", data);
		}
	}
}
