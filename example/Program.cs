using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading;

/// <summary>
/// The start: dotnet run --project example -- http://127.0.0.1:&lt;httpPort&gt;/res/
/// Boots the game, runs frames and applies a person's touches read from standard input, one a
/// line: click &lt;name or path&gt;[#N], type &lt;name or path&gt;[#N] &lt;text&gt;, tab &lt;title&gt;,
/// drag &lt;x&gt; &lt;y&gt; &lt;toX&gt; &lt;toY&gt; (a finger down, moved and up, in pixels of the 1280x720
/// screen from its bottom left), pick &lt;file&gt; (in the phone's open photo picker), show, quit. A
/// tip's text is printed when it opens.
/// </summary>
public class Program
{
	const string Touches = "touches, one a line: click <object name or path>[#N], type <object name or path>[#N] <text>, tab <title>, drag <x> <y> <toX> <toY>, pick <file> (the phone's photo picker), show, quit";

	static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- http://127.0.0.1:<httpPort>/res/");
			Console.Error.WriteLine(Touches);
			return 1;
		}

		// Lines are read on their own thread and applied on the main thread between frames.
		ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
		Thread reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				lines.Enqueue(line);
			}
			lines.Enqueue("quit");
		});
		reader.IsBackground = true;
		reader.Start();

		GameHost host = new GameHost();
		host.Boot(args[0]);

		string shownTip = null;
		while (true)
		{
			string line;
			while (lines.TryDequeue(out line))
			{
				if (!apply(host, line.Trim()))
				{
					return 0;
				}
			}
			host.RunFrames(1);
			// A tip stays a second only: its text is printed when it opens, as a person would see it.
			string tip = tipText();
			if (!string.IsNullOrEmpty(tip) && tip != shownTip)
			{
				Console.WriteLine("[tip] " + tip);
			}
			shownTip = tip;
			// The game asked to quit (Application.Quit), as the player would then close.
			if (UnityEngine.PlayerLoop.quitRequested)
			{
				return 0;
			}
		}
	}

	static string tipText()
	{
		if (Common.ui == null || Common.ui.showLayer == null)
		{
			return null;
		}
		ShowInfoTip tip = Common.ui.showLayer.GetComponentInChildren<ShowInfoTip>();
		return tip != null ? tip.m_txt_msg.text : null;
	}

	/// <summary>
	/// False on quit.
	/// </summary>
	static bool apply(GameHost host, string line)
	{
		if (line == string.Empty)
		{
			return true;
		}
		string[] words = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "quit":
				return false;
			case "show":
				Console.Write(host.Show());
				break;
			case "click":
				if (words.Length < 2)
				{
					Console.WriteLine("usage: click <object name or path>");
				}
				else if (!host.Click(line.Substring(line.IndexOf(' ') + 1).Trim()))
				{
					Console.WriteLine("no active object " + line.Substring(line.IndexOf(' ') + 1).Trim());
				}
				break;
			case "tab":
				if (words.Length < 2)
				{
					Console.WriteLine("usage: tab <title>");
				}
				else if (!host.Tab(line.Substring(line.IndexOf(' ') + 1).Trim()))
				{
					Console.WriteLine("no tab titled " + line.Substring(line.IndexOf(' ') + 1).Trim());
				}
				break;
			case "drag":
				string[] xy = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				float[] p = new float[4];
				bool ok = xy.Length == 5;
				for (int i = 0; ok && i < 4; i++)
				{
					ok = float.TryParse(xy[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out p[i]);
				}
				if (!ok)
				{
					Console.WriteLine("usage: drag <x> <y> <toX> <toY>");
				}
				else
				{
					host.Drag(p[0], p[1], p[2], p[3]);
				}
				break;
			case "pick":
				if (words.Length < 2)
				{
					Console.WriteLine("usage: pick <file>");
				}
				else if (!com.briraria.briraria.AndroidTools.Pick(line.Substring(line.IndexOf(' ') + 1).Trim()))
				{
					Console.WriteLine("no photo picker open");
				}
				break;
			case "type":
				if (words.Length < 2)
				{
					Console.WriteLine("usage: type <object name or path> <text>");
				}
				else if (!host.Type(words[1], words.Length > 2 ? words[2] : string.Empty))
				{
					Console.WriteLine("no active input " + words[1]);
				}
				break;
			default:
				Console.WriteLine(Touches);
				break;
		}
		return true;
	}
}
