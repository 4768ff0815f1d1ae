using UnityEngine;

/// <summary>
/// Sits on the boot object GMain and receives what the Android side (UpdateApkManager,
/// AndroidTools) answers through UnityPlayer.UnitySendMessage("GMain", method, text); each
/// method posts it as the game's notice.
/// </summary>
public class AndroidCallBack : MonoBehaviour {

	/// <summary>
	/// "true" when the APK is already downloaded, "false" when not.
	/// </summary>
	void onShowUploadApk(string isExist){
		Common.facade.SendNotification(GameNote.GM_SHOW_UPLOAD_APK, isExist);
	}

	/// <summary>
	/// No access to the external storage: the APK cannot be kept.
	/// </summary>
	void onSdNotSupportApk(string msg){
		Common.facade.SendNotification(GameNote.GM_SD_NOT_SUPPORT_APK);
	}

	/// <summary>
	/// The APK download's progress, "0" to "100".
	/// </summary>
	void onUploadApkProgress(string progress){
		Common.facade.SendNotification(GameNote.GM_UPLOAD_APK_PROGRESS, progress);
	}

	/// <summary>
	/// The cloud storage's JSON reply to a photo upload (code, message, data.download_url,
	/// data.fileid); empty when the upload got no reply.
	/// </summary>
	void onPhotoUploadBack(string json){
		Common.facade.SendNotification(InfoNote.VV_PHOTO_UPLOAD_BACK, json);
	}
}
