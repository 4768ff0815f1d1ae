/*
 * Wraps native iOS functions linked into the app binary and exposes each one as a public static
 * method. Every wrapper checks Application.platform first and skips the native call when running
 * in the macOS Unity editor, where those symbols are absent. In that editor the string getters
 * return string.Empty, canMicRecord returns false and the void methods do nothing. No state is
 * kept between calls.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class IOSTools
{
		/// <summary>
		/// "__Internal" binds to a symbol linked statically into the iOS player, so the matching
		/// native function must be compiled into the iOS build for the call to resolve.
		/// </summary>
		[DllImport ("__Internal")]
		private static extern string _getDeviceId();

		[DllImport ("__Internal")]
		private static extern string _getIDFA();

		[DllImport ("__Internal")]
		private static extern void _openBrowser(string url);

		[DllImport ("__Internal")]
		private static extern void _copyTextToClipboard(string copytext);

		[DllImport ("__Internal")]
		private static extern void _LocalPhoto(string appId, string bucket, string sign, string fileId, int photoq, int photow);

		[DllImport ("__Internal")]
		private static extern void _setKeyInfo(string appId, string bucket, string sign, string fileId, string fileName);

		/// <summary>
		/// The byte count is passed separately because the native side receives only a pointer to
		/// the array data.
		/// </summary>
		[DllImport ("__Internal")]
		private static extern void _setUpdateData(byte[] updateData, int lengthdata);

		[DllImport ("__Internal")]
		private static extern bool _canMicRecord();

		[DllImport ("__Internal")]
		private static extern void _setAudioSession();

		[DllImport ("__Internal")]
		private static extern void _setAudioSessionRecord();

		public static string getOpenUDID ()
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				return _getDeviceId ();
			}

			return string.Empty;
		}

		public static string getIDFA ()
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				return _getIDFA ();
			}

			return string.Empty;
		}

		public static void openBrowser (string url)
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				_openBrowser (url);
			}
		}

		public static void copyTextToClipboard (string copytext)
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				_copyTextToClipboard (copytext);
			}
		}


		public static void localPhoto (string appId, string bucket, string sign, string fileId, int photoq, int photow)
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				_LocalPhoto (appId, bucket, sign, fileId, photoq, photow);
			}
		}

		public static void setKeyInfo (string appId, string bucket, string sign, string fileId, string fileName)
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				_setKeyInfo (appId, bucket, sign, fileId, fileName);
			}
		}

		public static void setUpdateData (byte[] updateData, int lengthdata)
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				_setUpdateData (updateData, lengthdata);
			}
		}

		/// <summary>
		/// Returns false in the macOS editor, so callers there behave as if microphone recording
		/// were unavailable.
		/// </summary>
		public static bool canMicRecord ()
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				return _canMicRecord ();
			}
			return false;
		}

		public static void setAudioSession ()
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				_setAudioSession ();
			}
		}

		public static void setAudioSessionRecord ()
		{
			if (Application.platform != RuntimePlatform.OSXEditor) {
				_setAudioSessionRecord ();
			}
		}
}
