/// <summary>
/// Holds identifier string constants, and declares only one achievement ID.
/// </summary>
public static class GPGSIds
{
	public const string achievement_test_logro = "YOUR_ACHIEVEMENT_ID";
}
