// Stands in for NGUI's ByteReader: reads UTF-8 lines and CSV rows out of a byte array or TextAsset.
using System.Text;
using UnityEngine;

public class ByteReader
{
	byte[] mBuffer;
	int mOffset = 0;

	public ByteReader(byte[] bytes)
	{
		mBuffer = bytes;
		// A UTF-8 byte order mark is not part of the first line.
		if (mBuffer != null && mBuffer.Length >= 3 && mBuffer[0] == 0xEF && mBuffer[1] == 0xBB && mBuffer[2] == 0xBF) mOffset = 3;
	}

	public ByteReader(TextAsset asset) : this(asset != null && asset.text != null ? Encoding.UTF8.GetBytes(asset.text) : null) { }

	public bool canRead { get { return mBuffer != null && mOffset < mBuffer.Length; } }

	/// <summary>
	/// Next line without its line break, skipping empty lines; null at the end.
	/// </summary>
	public string ReadLine()
	{
		return ReadLine(true);
	}

	string ReadLine(bool skipEmptyLines)
	{
		int max = mBuffer == null ? 0 : mBuffer.Length;
		if (skipEmptyLines)
		{
			while (mOffset < max && (mBuffer[mOffset] == '\n' || mBuffer[mOffset] == '\r')) ++mOffset;
		}
		if (mOffset >= max) return null;
		int end = mOffset;
		while (end < max && mBuffer[end] != '\n' && mBuffer[end] != '\r') ++end;
		string line = Encoding.UTF8.GetString(mBuffer, mOffset, end - mOffset);
		// One line break is consumed: \n, \r or \r\n.
		if (end < max && mBuffer[end] == '\r') ++end;
		if (end < max && mBuffer[end] == '\n') ++end;
		mOffset = end;
		return line;
	}

	/// <summary>
	/// Next CSV row: comma separated fields, a field in double quotes may hold commas, line breaks
	/// and "" for a quote. Null at the end.
	/// </summary>
	public BetterList<string> ReadCSV()
	{
		string line = ReadLine(true);
		if (line == null) return null;
		BetterList<string> row = new BetterList<string>();
		StringBuilder field = new StringBuilder();
		bool insideQuotes = false;
		int i = 0;
		while (true)
		{
			if (i >= line.Length)
			{
				if (!insideQuotes) break;
				// A quoted field goes on over the line break.
				string next = ReadLine(false);
				if (next == null) break;
				field.Append('\n');
				line = next;
				i = 0;
				continue;
			}
			char ch = line[i++];
			if (insideQuotes)
			{
				if (ch != '"') field.Append(ch);
				else if (i < line.Length && line[i] == '"') { field.Append('"'); ++i; }
				else insideQuotes = false;
			}
			else if (ch == '"') insideQuotes = true;
			else if (ch == ',') { row.Add(field.ToString()); field.Length = 0; }
			else field.Append(ch);
		}
		row.Add(field.ToString());
		return row;
	}
}
