// Stands in for NGUI's BetterList<T>: a growable list exposing its buffer and size.
using System;

public class BetterList<T>
{
	public T[] buffer;
	public int size = 0;

	public T this[int i]
	{
		get { return buffer[i]; }
		set { buffer[i] = value; }
	}

	public void Add(T item)
	{
		if (buffer == null) buffer = new T[32];
		else if (size == buffer.Length) Array.Resize(ref buffer, buffer.Length << 1);
		buffer[size++] = item;
	}

	public void Clear()
	{
		size = 0;
	}
}
