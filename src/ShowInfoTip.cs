/*
 * Shows a short message passed as data, fading and scaling it in over 0.2 s, and asks Common.ui to
 * close the tip one second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShowInfoTip : GWindow
{
	public UILabel m_txt_msg;

    private string txt_content = string.Empty;

	// Use this for initialization
	void Awake ()
	{
	

	}

    IEnumerator waitToCall(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        Common.ui.CloseTips();
    }
	
	public override void OnShow (object data = null)
	{
		// Data that is not a string becomes null here, so the label is given null text.
		txt_content = data as string;
		m_txt_msg.text = txt_content;
        StartCoroutine(waitToCall(1));

        TweenAlpha ta = TweenAlpha.Begin(this.gameObject, 0.2f, 1.0f);
        ta.from = 0.01f;
        TweenScale ts = TweenScale.Begin(this.gameObject, 0.2f, Vector3.one);
        ts.from = new Vector3(0.5f, 0.5f, 0.5f);
	}

	public override void OnHide ()
	{
		txt_content = string.Empty;
		m_txt_msg.text = string.Empty;
	}


}
