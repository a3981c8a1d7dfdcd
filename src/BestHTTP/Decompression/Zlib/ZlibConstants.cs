/*
 * Holds zlib numeric constants: window-bit limits, status codes where negative values mean errors,
 * and working buffer sizes.
 */
namespace BestHTTP.Decompression.Zlib
{
	public static class ZlibConstants
	{
		public const int WindowBitsMax = 15;
		public const int WindowBitsDefault = 15;
		public const int Z_OK = 0;
		public const int Z_STREAM_END = 1;
		public const int Z_NEED_DICT = 2;
		public const int Z_STREAM_ERROR = -2;
		public const int Z_DATA_ERROR = -3;
		public const int Z_BUF_ERROR = -5;
		/// <summary>
		/// The default working buffer is 16384 bytes, and the named minimum is 1024.
		/// </summary>
		public const int WorkingBufferSizeDefault = 16384;
		public const int WorkingBufferSizeMin = 1024;
	}
}
