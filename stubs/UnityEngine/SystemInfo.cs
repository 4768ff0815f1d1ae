// Stand-in for Unity's UnityEngine.SystemInfo (the device): the id is a GUID made once and kept
// in persistentDataPath.
using System;
using System.IO;

namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "deviceUniqueIdentifier.txt");
				if (File.Exists(file))
				{
					string id = File.ReadAllText(file).Trim();
					if (id.Length > 0)
						return id;
				}
				string made = Guid.NewGuid().ToString("N");
				File.WriteAllText(file, made);
				return made;
			}
		}

		public static string deviceName
		{
			get { return Environment.MachineName; }
		}	}
}
