/*
 * Shows upload progress by subscribing to the "gm_upload_apk_progress" notice and writing each
 * notice's string body into a label as a count out of 100.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;


public class UpdateAPK : GWindow, INoticeResponder{

	public	UILabel m_txt_jd;
	
	private IList<string> _noticeList = new string[]{
		"gm_upload_apk_progress",
	};
	
	#region INoticeResponder implementation

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
	{
		switch (note.Type)
		{
		case "gm_upload_apk_progress":
			OnProgress(note.Body as string);
			break;
		}
	}

	#endregion
	
	private void OnProgress(string progress)
	{
		// A body of "37" shows as (37/100); a non-string body becomes null through the as cast and
		// shows as (/100).
		m_txt_jd.text = "("+progress+"/100)";
	}
	
	
}
