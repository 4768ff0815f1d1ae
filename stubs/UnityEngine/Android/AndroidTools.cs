// Stand-in for the game maker's Java class com.briraria.briraria.AndroidTools on the phone: the
// photo picker (the person picks a file at the console: AndroidTools.Pick) and its upload to the
// cloud storage, which the server stand-in's HTTP host stands in for; its JSON reply goes to the
// boot object GMain through UnitySendMessage. The clipboard and the jump to the store are logged.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using com.unity3d.player;

namespace com.briraria.briraria
{
	public class AndroidTools
	{
		// The cloud storage's address, set by the host (the setting: the server stand-in's HTTP
		// host); a file goes to cloudHost + "upload/" + its file id.
		public static string cloudHost;

		// The file id the open picker uploads under; null while no picker is open.
		static string s_FileId;

		// The picker sends the file as it is: it does not scale it to width or quality.
		public void openPhoto(string appId, string bucket, string sign, string fileId, int quality, int width)
		{
			s_FileId = fileId;
			Console.WriteLine("AndroidTools: the photo picker is open (pick <file>)");
		}

		// The person picks a file in the open picker: false when none is open.
		public static bool Pick(string file)
		{
			string fileId = s_FileId;
			if (fileId == null)
				return false;
			if (!File.Exists(file))
			{
				Console.WriteLine("AndroidTools: no file " + file);
				return true;
			}
			s_FileId = null;
			byte[] data = File.ReadAllBytes(file);
			new Thread(() => upload(fileId, data)) { IsBackground = true }.Start();
			return true;
		}

		// An upload that gets no reply answers an empty text.
		static void upload(string fileId, byte[] data)
		{
			string reply = string.Empty;
			try
			{
				using (HttpClient http = new HttpClient())
				{
					reply = http.PostAsync(cloudHost + "upload/" + fileId, new ByteArrayContent(data)).Result.Content.ReadAsStringAsync().Result;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("AndroidTools: upload of " + fileId + " failed: " + e.Message);
			}
			UnityPlayer.UnitySendMessage("GMain", "onPhotoUploadBack", reply);
		}

		public void copyTextToClipboard(string text)
		{
			Console.WriteLine("AndroidTools: copied to the clipboard: " + text);
		}

		public void JumpToView(string url)
		{
			Console.WriteLine("AndroidTools: opens " + url);
		}
	}
}
