/*
 * Popup that, on each show, clears its info layer and asynchronously loads a team task prefab into
 * it; hiding clears the layer again.
 */
using UnityEngine;

public class TeamTaskPop : GWindow {

	public GameObject m_btn_close;
	public GameObject m_info_layer;

	private void Awake(){
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName (winName);
	}
	public override void OnShow (object data = null)
	{
		MyTools.DestroyChildren (m_info_layer);
		Common.res.GetTeamTaskInfo((asset) => {
			GameObject prefab = asset as GameObject;
			GameObject item = Common.res.AddChildNotWindows(m_info_layer,prefab);
		});
	}
	public override void OnHide ()
	{
		MyTools.DestroyChildren(m_info_layer);
	}
}
