// Stand-in for TypeSafe's scene and sorting-layer keys (generated-code support, not rebuilt).
using UnityEngine.SceneManagement;

namespace TypeSafe
{
	public class Scene
	{
		public readonly string name;

		public Scene(string name, int index)
		{
			this.name = name;
		}

		public void Load()
		{
			SceneManager.LoadScene(name);
		}
	}

	public class SortingLayer
	{
		public readonly int id;

		public SortingLayer(string name, int id)
		{
			this.id = id;
		}
	}
}
