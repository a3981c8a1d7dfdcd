// Stand-in for the list extensions of the outside "Shared" namespace, not rebuilt here: an in-place shuffle.
using System.Collections.Generic;

namespace Shared
{
	public static class ListExtensions
	{
		// Fisher-Yates over UnityEngine.Random, so runs repeat with the engine's seed.
		public static void Shuffle<T>(this IList<T> list)
		{
			for (int i = list.Count - 1; i > 0; i--) {
				int j = UnityEngine.Random.Range(0, i + 1);
				T tmp = list[i];
				list[i] = list[j];
				list[j] = tmp;
			}
		}
	}
}
