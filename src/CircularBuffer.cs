/// <summary>
/// Fixed-size buffer: once full, Put overwrites the oldest entry. ToArray lists oldest first.
/// </summary>
public class CircularBuffer<T>
{
	T[] buffer;
	int start;
	int count;

	public CircularBuffer(int capacity)
	{
		buffer = new T[capacity];
	}

	public void Put(T item)
	{
		buffer[(start + count) % buffer.Length] = item;
		if (count < buffer.Length)
			count++;
		else
			start = (start + 1) % buffer.Length;
	}

	public T[] ToArray()
	{
		T[] items = new T[count];
		for (int i = 0; i < count; i++)
			items[i] = buffer[(start + i) % buffer.Length];
		return items;
	}
}
