/// <summary>
/// Identifies a navigation button as previous or next, and defaults to NotDefined at zero.
/// </summary>
public enum ButtonTypes
{
	NotDefined = 0,
	Previous = 1,
	Next = 2
}
