// Stand-in for Unity's UI package (UnityEngine.UI), not rebuilt here: layout settings are kept, no layout is computed.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class CanvasScaler : UIBehaviour
	{
		public Vector2 referenceResolution = new Vector2(800f, 600f);
		public float matchWidthOrHeight;
	}

	public class LayoutElement : UIBehaviour
	{
		public float minHeight = -1f;
		public float preferredHeight = -1f;
	}

	public class GridLayoutGroup : UIBehaviour
	{
		public TextAnchor childAlignment;
	}

	public static class LayoutRebuilder
	{
		// Nothing is laid out here; positions stay as the code sets them.
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
	}
}
