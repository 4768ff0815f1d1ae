using System;
using System.Collections.Concurrent;
using System.Threading;

/// <summary>
/// The start: dotnet run --project example -- http://127.0.0.1:&lt;httpPort&gt;/res/
/// Boots the game, runs frames and applies a person's touches read from standard input, one a
/// line: click &lt;name or path&gt;, type &lt;name or path&gt; &lt;text&gt;, show, quit.
/// </summary>
public class Program
{
	static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- http://127.0.0.1:<httpPort>/res/");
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
			// The game asked to quit (Application.Quit), as the player would then close.
			if (UnityEngine.PlayerLoop.quitRequested)
			{
				return 0;
			}
		}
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
				Console.WriteLine("commands: click <object name or path>, type <object name or path> <text>, show, quit");
				break;
		}
		return true;
	}
}
