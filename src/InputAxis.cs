using UnityEngine;

/// <summary>
/// A named input axis; InputManager calls a binding's delegates on the frame it goes down.
/// </summary>
public class InputAxis
{
	public string Name;
	float last;

	public InputAxis(string name)
	{
		Name = name;
	}

	/// <summary>
	/// True when the axis leaves zero since the previous read (read once a frame).
	/// </summary>
	public bool Down
	{
		get
		{
			float value = Input.GetAxis(Name);
			bool down = value != 0 && last == 0;
			last = value;
			return down;
		}
	}
}
