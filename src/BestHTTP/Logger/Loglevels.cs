/*
 * Orders log severities by byte value, from All at zero up to None at five.
 */
namespace BestHTTP.Logger
{
	public enum Loglevels : byte
	{
		All = 0,
		Information = 1,
		Warning = 2,
		Error = 3,
		Exception = 4,
		None = 5
	}
}
