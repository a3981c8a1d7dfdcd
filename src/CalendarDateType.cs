/// <summary>
/// Kinds of calendar entries, numbered implicitly from zero in declaration order.
/// </summary>
public enum CalendarDateType
{
	FRIENDLY_MATCH,
	ESL_TOURNAMENT_MATCH,
	TRASH_UPDATE,
	DELIVERY,
	NOTIFICATION
}
