using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Inbox tab of the user profile: one UIUserProfileInbox row per notification of the profile
/// answer, and the message count shown on the tab.
/// </summary>
public class UIUserProfileInboxPanel : MonoBehaviour
{
	public GameObject messagePrefab;
	public Transform content;
	[HideInInspector]
	public int totalm;

	TextMeshProUGUI totalMessages;
	List<NotificationGetResponse.notification> messages = new List<NotificationGetResponse.notification>();

	/// <summary>
	/// Opening the tab rebuilds the rows of the messages already received.
	/// </summary>
	public void Init(TextMeshProUGUI _totalMessages)
	{
		totalMessages = _totalMessages;
		fillRows();
	}

	/// <summary>
	/// response is the profile answer, which carries the notifications.
	/// </summary>
	public void fillMessages(string response, bool ok)
	{
		messages.Clear();
		if (ok && !string.IsNullOrEmpty(response))
		{
			NotificationGetResponse r = ServerController.Decode<NotificationGetResponse>(response);
			if (r != null && r.notifications != null)
				messages.AddRange(r.notifications);
		}
		fillRows();
	}

	void fillRows()
	{
		content.RemoveAllChildren();
		for (int i = 0; i < messages.Count; i++)
		{
			GameObject row = Instantiate(messagePrefab);
			row.transform.SetParent(content, false);
			row.GetComponent<UIUserProfileInbox>().Init(messages[i], this);
		}
		setTotalMessages(messages.Count);
	}

	public void setTotalMessages(int total)
	{
		totalm = total;
		if (totalMessages != null)
			totalMessages.text = "(" + total + ")";
	}

	public void deleteMessage(int id)
	{
		messages.RemoveAll(m => m.id == id);
	}
}
