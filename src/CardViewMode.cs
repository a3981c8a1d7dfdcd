/// <summary>
/// Three display modes for a card view: big, small, or info.
/// </summary>
public enum CardViewMode
{
	Big = 0,
	Small = 1,
	Info = 2
}
