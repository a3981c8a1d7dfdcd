/*
 * Keeps one loading overlay alive across scenes and lets other code drive it through static calls.
 * Awake keeps the first instance, destroys any later duplicate and starts the overlay hidden. Show
 * activates it and plays the intro with a door sound, Hide starts the exit animation and leaves
 * deactivation to ProcessHide, and SetProgress turns a progress value into one of those calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
	[SerializeField]
	private Animator anim;

	static Loading m_instance;
	Animator m_Animator;

	private bool isOpen;

	void Awake()
	{
		if (m_instance == null)
		{
			// Initialize singleton.
			m_instance = this;
			// Don't destroy instance on scene change.
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			// Destroy duplicate instance.
			Destroy(gameObject);
			return;
		}


		m_Animator = GetComponentInChildren<Animator>();

		m_instance.gameObject.SetActive(false);
		m_instance.isOpen = false;
	}

	public static void Show()
	{
		if (m_instance != null)
		{
			m_instance.gameObject.SetActive(true);
			m_instance.isOpen = true;
			m_instance.m_Animator.Play("anim@LoadingIn");
			SoundManager.playSound("door_open");
		}
		else
		{
			// Could not find an instance.
			UDebug.LogWarning("there is no Loading instance in the scene... you missed to add the prefab?");
		}
	}

	public static void Hide()
	{
		if (m_instance != null)
		{
			if (m_instance.isOpen)
			{
				m_instance.m_Animator.SetTrigger("Out");
				// The two-second delay lets the Out animation play before the object is switched
				// off. isOpen stays true until then, so a second Hide in that window schedules
				// another ProcessHide.
				m_instance.Invoke("ProcessHide", 2.0f);
			}
		}
		else
		{
			// Could not find an instance.
			UDebug.LogWarning("there is no Loading instance in the scene... you missed to add the prefab?");
		}
	}

	private void ProcessHide()
	{
		m_instance.gameObject.SetActive(false);
		m_instance.isOpen = false;
		SoundManager.playSound("door_close");
	}


	public static void SetProgress(float percent)
	{
		if (m_instance != null)
		{
			if (percent >= 1.0f)
			{
				Hide();
			}
			else
			{
				if (!m_instance.isOpen)
				{
					Show();
				}

			}
		}
		else
		{
			// Could not find an instance.
			UDebug.LogWarning("there is no Loading instance in the scene... you missed to add the prefab?");
		}
	}

}
