// Stand-in for Unity's UnityEngine.AssetBundle: a zip archive whose entries are named by asset
// path ("registry", "Assets/Resources/CSV/lang.csv", ...).
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		ZipArchive m_Archive;

		AssetBundle(ZipArchive archive)
		{
			m_Archive = archive;
			name = string.Empty;
		}

		// Null (and an error logged) when the bytes are not a zip archive, as Unity gives null
		// for a file that is not a bundle.
		internal static AssetBundle FromBytes(byte[] bytes)
		{
			try
			{
				return new AssetBundle(new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read));
			}
			catch (InvalidDataException e)
			{
				Debug.LogError("The AssetBundle can't be loaded: " + e.Message);
				return null;
			}
		}

		public Object Load(string name)
		{
			return Load(name, null);
		}

		// The entry whose path is name, or whose path without its extension is name.
		public Object Load(string name, Type type)
		{
			if (m_Archive == null)
				return null;
			ZipArchiveEntry entry = null;
			foreach (ZipArchiveEntry e in m_Archive.Entries)
			{
				string path = e.FullName.Replace('\\', '/');
				string ext = Path.GetExtension(path);
				if (path == name || (ext.Length > 0 && path.Substring(0, path.Length - ext.Length) == name))
				{
					entry = e;
					break;
				}
			}
			if (entry == null)
				return null;
			string assetName = Path.GetFileNameWithoutExtension(entry.FullName);
			bool prefab = Path.GetExtension(entry.FullName).ToLowerInvariant() == ".prefab";
			if (type == null || type == typeof(Object))
				type = prefab ? typeof(GameObject) : TypeByEntry(entry.FullName);
			if (type == typeof(GameObject))
				return prefab ? new Prefab(assetName, ReadText(entry)).BuildAsset() : null;
			if (type == typeof(TextAsset))
				return new TextAsset(ReadBytes(entry), assetName);
			return Resources.Placeholder(type, assetName);
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (m_Archive != null)
				m_Archive.Dispose();
			m_Archive = null;
		}

		static Type TypeByEntry(string path)
		{
			switch (Path.GetExtension(path).ToLowerInvariant())
			{
				case ".png":
				case ".jpg":
				case ".tga":
				case ".mp3":
				case ".wav":
				case ".ogg":
				case ".mat":
					return Resources.TypeByExtension(path);
				default:
					return typeof(TextAsset);
			}
		}

		static byte[] ReadBytes(ZipArchiveEntry entry)
		{
			using (Stream s = entry.Open())
			using (MemoryStream m = new MemoryStream())
			{
				s.CopyTo(m);
				return m.ToArray();
			}
		}

		static string ReadText(ZipArchiveEntry entry)
		{
			return new TextAsset(ReadBytes(entry), entry.Name).text;
		}
	}
}
