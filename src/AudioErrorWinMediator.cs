/*
 * Popup that shows a localized audio error message; its confirm and close buttons both close the
 * window by its name.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;

public class AudioErrorWinMediator : GWindow 
{
	public GameObject m_button_confirm;
	public GameObject m_btn_close;
	public UILabel m_lb_content;
	void Awake() {
		UIEventListener.Get (m_btn_close).onClick = closeWindow;
		UIEventListener.Get (m_button_confirm).onClick = closeWindow;
		m_lb_content.text = Lang.Get ("m_lb_audio_error");
	}

	private void closeWindow(GameObject go) {
		Common.ui.ClosePopUpWinByName (winName);
	}
}
