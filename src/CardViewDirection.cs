/// <summary>
/// Whether a card is drawn normally or upside down, with Normal as the zero default.
/// </summary>
public enum CardViewDirection
{
	Normal = 0,
	UpsideDown = 1
}
