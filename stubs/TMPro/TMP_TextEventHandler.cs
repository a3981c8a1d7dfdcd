// Stand-in for TextMesh Pro's text event handler (TMPro), not rebuilt here: a tap on a link of the object's text
// (<link="id">shown text</link>) sends the link's id, shown text and index to onLinkSelection.
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
	public class TMP_TextEventHandler : MonoBehaviour
	{
		[System.Serializable]
		public class LinkSelectionEvent : UnityEvent<string, string, int> { }

		public LinkSelectionEvent onLinkSelection = new LinkSelectionEvent();

		// The host's part (not a TMP API): the player taps the link that shows `shown`; false where the text has none.
		public bool TapLink(string shown)
		{
			MatchCollection links = Regex.Matches(GetComponent<TextMeshProUGUI>().text, "<link=\"?([^\">]*)\"?>(.*?)</link>");
			for (int i = 0; i < links.Count; i++)
				if (links[i].Groups[2].Value == shown) { onLinkSelection.Invoke(links[i].Groups[1].Value, shown, i); return true; }
			return false;
		}
	}
}
