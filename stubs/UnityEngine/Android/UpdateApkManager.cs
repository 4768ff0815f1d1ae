// Stand-in for the game maker's Java class com.briraria.briraria.UpdateApkManager on the phone:
// the new client's APK in the device's download folder (Download/ under the folder the game
// runs in), looked for and downloaded there; installing it is the phone's, so the install is
// logged. It answers the boot object GMain through UnitySendMessage.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using com.unity3d.player;

namespace com.briraria.briraria
{
	public class UpdateApkManager
	{
		static string downloadPath(string name)
		{
			return Path.Combine(Directory.GetCurrentDirectory(), "Download", name);
		}

		// "true" when the APK is there; no download folder to be had: no APK.
		public void isExistfile(string name)
		{
			string path = downloadPath(name);
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				UnityPlayer.UnitySendMessage("GMain", "onSdNotSupportApk", string.Empty);
				return;
			}
			UnityPlayer.UnitySendMessage("GMain", "onShowUploadApk", File.Exists(path) ? "true" : "false");
		}

		// Downloads url + name when needDownload is "true", its progress (0 to 100) answered as it
		// goes, then hands the APK to the phone's installer.
		public void upToDateAPK(string url, string name, string needDownload)
		{
			string path = downloadPath(name);
			if (needDownload != "true")
			{
				install(path);
				return;
			}
			new Thread(() => download(url + name, path)) { IsBackground = true }.Start();
		}

		static void download(string url, string path)
		{
			string part = path + ".part";
			try
			{
				using (HttpClient http = new HttpClient())
				using (HttpResponseMessage response = http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).Result)
				{
					response.EnsureSuccessStatusCode();
					long total = response.Content.Headers.ContentLength ?? -1;
					using (Stream from = response.Content.ReadAsStream())
					using (FileStream to = File.Create(part))
					{
						byte[] buffer = new byte[8192];
						long done = 0;
						int shown = 0;
						int n;
						UnityPlayer.UnitySendMessage("GMain", "onUploadApkProgress", "0");
						while ((n = from.Read(buffer, 0, buffer.Length)) > 0)
						{
							to.Write(buffer, 0, n);
							done += n;
							int progress = total > 0 ? (int)(done * 100 / total) : 0;
							if (progress != shown)
							{
								shown = progress;
								UnityPlayer.UnitySendMessage("GMain", "onUploadApkProgress", progress.ToString());
							}
						}
					}
				}
				File.Move(part, path, true);
				install(path);
			}
			catch (Exception e)
			{
				Console.WriteLine("UpdateApkManager: download of " + url + " failed: " + e.Message);
			}
		}

		static void install(string path)
		{
			Console.WriteLine("UpdateApkManager: install " + path + " (handed to the phone's installer)");
		}
	}
}
