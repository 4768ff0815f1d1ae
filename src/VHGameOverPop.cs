/*
 * Shows the dead panel when the show data is true, and the time-over panel when it is false or
 * null.
 */
using Game.FrameWork.Interfaces;
using UnityEngine;

public class VHGameOverPop : GWindow {

	public GameObject m_go_dead;
	public GameObject m_go_timeover;

	public override void OnShow (object data = null)
	{
		bool isDead = false;
		if (data != null) {
			isDead = (bool)data;
		}

		m_go_dead.SetActive (isDead);
		m_go_timeover.SetActive (!isDead);
		
	}


	public override void OnHide ()
	{

		
	}



}
