/*
 * A level-up notice that shows "level" text for the level given as show data. It fades and scales
 * in, adds a modal layer, and calls Common.ui.CloseTips after two seconds.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;

public class LVUpPop : GWindow
{
	private int txt_lv;
	public UILabel m_txt_lv;

	public LVUpPop ()
	{
	}

	public void setLv (int lv)
	{
		m_txt_lv.text = Lang.Get ("txt_lv_tip") + lv.ToString ();
	}

	/// <summary>
	/// WaitForSeconds uses scaled game time, so a changed time scale changes the delay.
	/// </summary>
	private IEnumerator waitToCall (float seconds)
	{
		yield return new WaitForSeconds (seconds);
		Common.ui.CloseTips ();
	}

	public override void OnShow (object data = null)
	{
		// The data must be a boxed int; null or another type fails this unbox.
		txt_lv = (int)data;
		m_txt_lv.text = Lang.Get ("txt_lv_tip") + txt_lv;
		StartCoroutine (waitToCall (2f));

		// Fades from near-transparent to opaque over 0.5 s while scaling from 0.1 to full size
		// over 0.2 s.
		TweenAlpha alp = TweenAlpha.Begin (gameObject, 0.5f, 1f);
		alp.from = 0.01f;

		TweenScale scale = TweenScale.Begin (gameObject, 0.2f, new Vector3 (1f, 1f, 1f));
		scale.from = new Vector3 (0.1f, 0.1f, 1f);

		// A fresh modal child is added on every show.
		GameObject modalGO = Common.res.AddChildLocal (gameObject, "UI/Common/Modal");
	}

	public override void OnHide ()
	{
		txt_lv = 0;
		m_txt_lv.text = string.Empty;
	}
}
