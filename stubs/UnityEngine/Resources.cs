// Stand-in for Unity's UnityEngine.Resources: reads <output folder>/Resources (prefab text files,
// CSV and other text); images, sounds and materials come back as blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>
		/// Only these four extensions are read as TextAsset in this stub, whereas Unity also loads
		/// files such as .xml, .html and .yaml as text assets.
		/// </summary>
		static readonly string[] s_TextExtensions = { ".csv", ".txt", ".bytes", ".json" };

		static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>();

		static string Root
		{
			get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
		}

		public static Object Load(string path)
		{
			return Load(path, null);
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path, Type type)
		{
			bool any = type == null || type == typeof(Object);
			string file = Path.Combine(Root, path);
			if (any || type == typeof(GameObject))
			{
				GameObject prefab = LoadPrefab(path, file + ".prefab");
				if (prefab != null || !any)
					return prefab;
			}
			if (any || type == typeof(TextAsset))
			{
				foreach (string ext in s_TextExtensions)
				{
					if (File.Exists(file + ext))
						return new TextAsset(File.ReadAllBytes(file + ext), Path.GetFileName(path));
				}
				if (!any)
					return null;
			}
			// A type other than GameObject or TextAsset gives a blank placeholder here even when
			// no file exists at that path, unlike Unity, which returns null for a missing asset.
			if (!any)
				return Placeholder(type, Path.GetFileName(path));
			string found = FindFile(file);
			return found == null ? null : Placeholder(TypeByExtension(found), Path.GetFileName(path));
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in LoadAll(path, typeof(T)))
				list.Add((T)o);
			return list.ToArray();
		}

		public static Object[] LoadAll(string path)
		{
			return LoadAll(path, null);
		}

		// What the folder of that path holds; a missing folder gives an empty array.
		public static Object[] LoadAll(string path, Type type)
		{
			List<Object> list = new List<Object>();
			string dir = Path.Combine(Root, path);
			if (!Directory.Exists(dir))
				return list.ToArray();
			foreach (string f in Directory.GetFiles(dir))
			{
				string name = Path.GetFileNameWithoutExtension(f);
				Object o = Load(path.TrimEnd('/') + "/" + name, type);
				if (o != null)
					list.Add(o);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Does nothing in this stub, whereas Unity frees assets that nothing references any more
		/// and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}

		static GameObject LoadPrefab(string path, string file)
		{
			GameObject prefab;
			if (s_Prefabs.TryGetValue(path, out prefab) && prefab != null)
				return prefab;
			if (!File.Exists(file))
				return null;
			prefab = new Prefab(Path.GetFileName(path), File.ReadAllText(file)).BuildAsset();
			s_Prefabs[path] = prefab;
			return prefab;
		}

		// A file of that path with any (or no) extension.
		static string FindFile(string file)
		{
			if (File.Exists(file))
				return file;
			string dir = Path.GetDirectoryName(file);
			if (!Directory.Exists(dir))
				return null;
			string[] found = Directory.GetFiles(dir, Path.GetFileName(file) + ".*");
			return found.Length > 0 ? found[0] : null;
		}

		internal static Type TypeByExtension(string file)
		{
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".mp3":
				case ".wav":
				case ".ogg":
					return typeof(AudioClip);
				case ".mat":
					return typeof(Material);
				case ".shader":
					return typeof(Shader);
				default:
					return typeof(Texture2D);
			}
		}

		// The blank stand-in for an image, sprite, sound or material asset; null for other types.
		internal static Object Placeholder(Type type, string name)
		{
			Object o = null;
			if (type == typeof(Texture) || type == typeof(Texture2D))
				o = new Texture2D(100, 100);
			else if (type == typeof(Sprite))
				o = Sprite.Create(new Texture2D(100, 100), new Rect(0f, 0f, 100f, 100f), new Vector2(0.5f, 0.5f));
			else if (type == typeof(AudioClip))
				o = AudioClip.Create(name, 0, 1, 44100, false);
			else if (type == typeof(Material))
				o = new Material(Shader.Find("Unlit/Transparent Colored"));
			else if (type == typeof(Shader))
				o = Shader.Find(name);
			if (o != null)
				o.name = name;
			return o;
		}
	}
}
