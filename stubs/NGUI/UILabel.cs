// Stands in for NGUI's UILabel: holds its text; the printed size is counted from the characters.
using UnityEngine;

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 16;
	public bool applyGradient = false;
	public Color effectColor = Color.white;

	/// <summary>
	/// Each character half a font size wide, each line a font size high.
	/// </summary>
	public Vector2 printedSize
	{
		get
		{
			if (string.IsNullOrEmpty(text)) return Vector2.zero;
			string[] lines = text.Split('\n');
			int longest = 0;
			foreach (string line in lines)
			{
				if (line.Length > longest) longest = line.Length;
			}
			return new Vector2(longest * fontSize / 2f, lines.Length * fontSize);
		}
	}
}
