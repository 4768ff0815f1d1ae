using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the game: what the main scene's inspector held, the boot object with its
/// components in the scene's order, the frame loop, and a person's touches (click, type, tab, a
/// finger's drag) and look at the screen (show). The console start (Program) and the job tests
/// share it.
/// </summary>
public class GameHost
{
	/// <summary>
	/// What the scene's inspector held on ClientInfo. The server stand-in answers the version file
	/// clientver_android-&lt;channelId&gt;_&lt;mark&gt;.txt with this version as "ver".
	/// </summary>
	public string version = "1.0.0.0";
	public string channelId = "default";
	public int resVersion = 0;

	/// <summary>
	/// The boot object the main scene holds; built again on Application.LoadLevel.
	/// </summary>
	public GameObject root;

	public void Boot(string resUrl)
	{
		// The setting: every address the start-up calls comes from here, none from the code.
		Common.resTxtHost = resUrl;
		Common.resHost = resUrl;
		// The phone's photo picker uploads to the cloud storage the server stand-in stands in for.
		com.briraria.briraria.AndroidTools.cloudHost = resUrl;
		PlayerLoop.onLoadLevel = buildRoot;
		buildRoot();
	}

	/// <summary>
	/// Components in the scene's order, GameInit last: its Awake reads the others and starts the
	/// preload.
	/// </summary>
	void buildRoot()
	{
		// GMain: the name the Android side and ShareSDK send their answers to.
		root = new GameObject("GMain");
		// NGUI's UIRoot holds the interface at 2 / 640 world units a unit (the game's 640-unit-high
		// screen), so the camera's orthographic size 1 sees it whole and a finger's screen point
		// lands in interface units. Here the layers and the camera hang under the boot object.
		root.transform.localScale = Vector3.one * (2f / 640f);

		GameVerStruct ver = new GameVerStruct(version);
		ClientInfo info = root.AddComponent<ClientInfo>();
		info.verpos1 = ver.verpos1;
		info.verpos2 = ver.verpos2;
		info.verpos3 = ver.verpos3;
		info.verpos4 = ver.verpos4;
		info.resVersion = resVersion;
		info.channelId = channelId;

		root.AddComponent<ErrorLogHandle>();
		root.AddComponent<UIManager>();
		AssetsManager res = root.AddComponent<AssetsManager>();
		res.isBattleTest = false;
		res.isEditorTest = false;
		root.AddComponent<GameServer>();
		root.AddComponent<AudioManager>();
		// The IP lookup's address as the scene held it: the server stand-in's HTTP host.
		root.AddComponent<GetIPInfo>().ipUrl = new Uri(new Uri(Common.resHost), "/service/getIpInfo.php?ip=").ToString();
		root.AddComponent<LBSService>();
		root.AddComponent<ShareTools>();
		root.AddComponent<MicroPhoneTool>();
		root.AddComponent<UdpClientManager>();
		root.AddComponent<AndroidCallBack>();
		root.AddComponent<GameInit>();
	}

	#region frames

	public void RunFrames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			runFrame();
		}
	}

	public void RunFor(float seconds)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (watch.Elapsed.TotalSeconds < seconds)
		{
			runFrame();
		}
	}

	/// <summary>
	/// Runs frames until done() holds; false when the timeout passes first.
	/// </summary>
	public bool RunUntil(Func<bool> done, float timeoutSeconds)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done())
		{
			if (watch.Elapsed.TotalSeconds >= timeoutSeconds)
			{
				return false;
			}
			runFrame();
		}
		return true;
	}

	/// <summary>
	/// One frame, then a wait that holds Application.targetFrameRate (60 when unset).
	/// </summary>
	void runFrame()
	{
		Stopwatch watch = Stopwatch.StartNew();
		PlayerLoop.RunFrame();
		int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
		int wait = (int)(1000.0 / rate - watch.Elapsed.TotalMilliseconds);
		if (wait > 0)
		{
			Thread.Sleep(wait);
		}
	}

	#endregion

	#region touches

	/// <summary>
	/// Fires what a touch on the object fires, as NGUI does: nothing on a disabled UIButton, else a
	/// UIToggle flip and the UIEventListener onClick. False when no active object has that name or
	/// path.
	/// </summary>
	public bool Click(string nameOrPath)
	{
		GameObject go = Find(nameOrPath);
		if (go == null)
		{
			return false;
		}
		return Click(go);
	}

	/// <summary>
	/// The same touch on an object found another way (e.g. one of several rows of one prefab).
	/// </summary>
	public bool Click(GameObject go)
	{
		UIButton button = go.GetComponent<UIButton>();
		if (button != null && !button.isEnabled)
		{
			return true;
		}

		// As Unity: an exception a handler throws goes to the log (and its callback), the game goes on.
		try
		{
			UIToggle toggle = go.GetComponent<UIToggle>();
			if (toggle != null && toggle.enabled)
			{
				toggle.value = !toggle.value;
			}

			UIEventListener listener = go.GetComponent<UIEventListener>();
			if (listener != null && listener.onClick != null)
			{
				listener.onClick(go);
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogException(e);
		}
		return true;
	}

	/// <summary>
	/// Clicks the tab (an active UIToggle) whose label shows the title, case aside. False when no
	/// open tab shows it.
	/// </summary>
	public bool Tab(string title)
	{
		foreach (GameObject r in liveRoots())
		{
			foreach (UIToggle toggle in r.GetComponentsInChildren<UIToggle>())
			{
				foreach (UILabel label in toggle.GetComponentsInChildren<UILabel>())
				{
					if (string.Equals(label.text, title, StringComparison.OrdinalIgnoreCase))
					{
						return Click(toggle.gameObject);
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// A finger on the screen, as Unity's Input reports it: it touches down at (x, y) in screen
	/// pixels (0, 0 at the bottom left), moves to (toX, toY) on the next frame and lifts on the one
	/// after; a frame each.
	/// </summary>
	public void Drag(float x, float y, float toX, float toY)
	{
		Vector2 to = new Vector2(toX, toY);
		Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
		runFrame();
		Input.touches = new Touch[] { new Touch { phase = TouchPhase.Moved, position = to } };
		runFrame();
		Input.touches = new Touch[] { new Touch { phase = TouchPhase.Ended, position = to } };
		runFrame();
		Input.touches = new Touch[0];
	}

	/// <summary>
	/// Sets the text of the UIInput on the object, as typing it would.
	/// </summary>
	public bool Type(string nameOrPath, string text)
	{
		GameObject go = Find(nameOrPath);
		if (go == null)
		{
			return false;
		}
		UIInput input = go.GetComponent<UIInput>();
		if (input == null)
		{
			return false;
		}
		try
		{
			input.value = text;
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogException(e);
		}
		return true;
	}

	/// <summary>
	/// The open windows and tips, each with its active labels and inputs by object name, and the
	/// objects a click reaches.
	/// </summary>
	public string Show()
	{
		StringBuilder sb = new StringBuilder();
		foreach (GameObject r in liveRoots())
		{
			showWindows(r.transform, sb);
		}
		return sb.ToString();
	}

	void showWindows(Transform t, StringBuilder sb)
	{
		if (!t.gameObject.activeInHierarchy)
		{
			return;
		}
		// The battle stage GameViewWin builds under UIManager's battle root (every battle after the
		// first; the first uses the window's own) is on the screen too, under its own heading.
		if (isWindow(t.gameObject) || t.GetComponent<BattleStageController>() != null)
		{
			GWindow win = t.GetComponent<GWindow>();
			string title = win != null && win.winName != string.Empty ? win.winName : plainName(t.gameObject);
			sb.Append("[").Append(title).Append("]\n");
			showContent(t, sb);
			return;
		}
		for (int i = 0; i < t.childCount; i++)
		{
			showWindows(t.GetChild(i), sb);
		}
	}

	void showContent(Transform win, StringBuilder sb)
	{
		for (int i = 0; i < win.childCount; i++)
		{
			Transform t = win.GetChild(i);
			if (!t.gameObject.activeInHierarchy)
			{
				continue;
			}
			// A window inside a window (a tip, a popup, a sub-page) gets its own heading.
			if (isWindow(t.gameObject))
			{
				showWindows(t, sb);
				continue;
			}
			UIInput input = t.GetComponent<UIInput>();
			UILabel label = t.GetComponent<UILabel>();
			UISprite sprite = t.GetComponent<UISprite>();
			if (input != null)
			{
				sb.Append("  ").Append(plainName(t.gameObject)).Append(" [input] ").Append(input.value).Append("\n");
			}
			else if (label != null && !string.IsNullOrEmpty(label.text))
			{
				sb.Append("  ").Append(plainName(t.gameObject)).Append(": ").Append(label.text).Append("\n");
			}
			if (isClickable(t.gameObject))
			{
				sb.Append("  ").Append(plainName(t.gameObject)).Append(" [button]\n");
			}
			// An image the code turns on and off (m_s_…: a red dot, a mark) shows by its name while on.
			else if (input == null && label == null && plainName(t.gameObject).StartsWith("m_s_"))
			{
				sb.Append("  ").Append(plainName(t.gameObject)).Append(" [on]\n");
			}
			// A ball's star shows its sprite while on: star_1 lit, star_0 unlit.
			else if (sprite != null && sprite.spriteName != null && sprite.spriteName.StartsWith("star_"))
			{
				sb.Append("  ").Append(plainName(t.gameObject)).Append(" [").Append(sprite.spriteName).Append("]\n");
			}
			showContent(t, sb);
		}
	}

	static bool isWindow(GameObject go)
	{
		return go.GetComponent<GWindow>() != null || go.GetComponent<PreLoadWin>() != null;
	}

	static bool isClickable(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return (listener != null && listener.onClick != null) || go.GetComponent<UIButton>() != null || go.GetComponent<UIToggle>() != null;
	}

	/// <summary>
	/// The first active object, depth first, whose name is the given name, or whose path ends with
	/// the given slash path; with "#N" at the end, the N-th such object (from 1), e.g.
	/// "StoreTabItem#2". "(Clone)" in names of instantiated prefabs is ignored.
	/// </summary>
	public GameObject Find(string nameOrPath)
	{
		int n = 1;
		int hash = nameOrPath.LastIndexOf('#');
		int nth;
		if (hash > 0 && int.TryParse(nameOrPath.Substring(hash + 1), out nth))
		{
			n = nth;
			nameOrPath = nameOrPath.Substring(0, hash);
		}
		string[] parts = nameOrPath.Trim('/').Split('/');
		List<GameObject> found = new List<GameObject>();
		foreach (GameObject r in liveRoots())
		{
			find(r.transform, parts, found);
		}
		return n >= 1 && n <= found.Count ? found[n - 1] : null;
	}

	static void find(Transform t, string[] parts, List<GameObject> found)
	{
		if (!t.gameObject.activeInHierarchy)
		{
			return;
		}
		if (pathEndsWith(t, parts))
		{
			found.Add(t.gameObject);
		}
		for (int i = 0; i < t.childCount; i++)
		{
			find(t.GetChild(i), parts, found);
		}
	}

	static bool pathEndsWith(Transform t, string[] parts)
	{
		for (int i = parts.Length - 1; i >= 0; i--)
		{
			if (t == null || plainName(t.gameObject) != parts[i])
			{
				return false;
			}
			t = t.parent;
		}
		return true;
	}

	static string plainName(GameObject go)
	{
		return go.name.Replace("(Clone)", string.Empty);
	}

	/// <summary>
	/// The boot object, which holds the UI root and layers UIManager works in.
	/// </summary>
	List<GameObject> liveRoots()
	{
		List<GameObject> roots = new List<GameObject>();
		if (root != null)
		{
			roots.Add(root);
		}
		if (Common.ui != null && Common.ui.uiRoot != null)
		{
			GameObject uiTop = Common.ui.uiRoot.transform.root.gameObject;
			if (!roots.Contains(uiTop))
			{
				roots.Add(uiTop);
			}
		}
		return roots;
	}

	#endregion
}
