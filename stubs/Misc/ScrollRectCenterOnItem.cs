// Stand-in for a UI helper script that centres a ScrollRect on one of its items, not rebuilt here:
// no layout, so the position follows the item's place among its siblings in the list.
using UnityEngine;
using UnityEngine.UI;

public class ScrollRectCenterOnItem : MonoBehaviour
{
	public void CenterOnItem(RectTransform target)
	{
		ScrollRect scroll = GetComponent<ScrollRect>();
		if (scroll == null || target == null || target.parent == null) return;
		Transform list = target.parent;
		int n = list.childCount;
		for (int i = 0; i < n; i++) {
			if (list.GetChild(i) == target) {
				scroll.normalizedPosition = new Vector2(scroll.normalizedPosition.x, n > 1 ? 1f - (float)i / (n - 1) : 1f);
				return;
			}
		}
	}
}
