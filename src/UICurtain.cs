/*
 * Runs a curtain overlay that stays alive across scene loads and is driven by an Animator's "Show"
 * and "Hide" triggers. The static entry points create the instance from a prefab when needed, and
 * its Awake registers it and destroys any later copy. Show with a callback sets Show, waits for
 * the closed state, runs the callback, then sets Hide.
 */
using UnityEngine;
using System.Collections;

public class UICurtain : MonoBehaviour {
	public delegate void OnCourtainClosed();

	private static UICurtain m_instance;

	private Animator myAnimator;
	private Canvas canvas;

	void Awake()
	{
		if (m_instance == null)
		{
			m_instance = this;
			DontDestroyOnLoad (gameObject);
		}
		else
		{
			Destroy(gameObject);
			return;
		}

		myAnimator = GetComponentInChildren<Animator> ();
		canvas = GetComponent<Canvas> ();
	}

	private static void CreateInstance ()
	{
		if (m_instance == null)
		{
			// Instantiating the prefab runs its Awake, which assigns m_instance before the callers
			// use it.
			TSResources.GUI.Curtain.GUI_Curtain.Instantiate();
		}
	}

	public static void Show(OnCourtainClosed callback)
	{
		CreateInstance ();

        m_instance.StartCoroutine (m_instance.cShowAndCallback (callback));
	}

    public IEnumerator cShowAndCallback( OnCourtainClosed callback )
    {
        // Open
        Show();

        // One frame lets the animator act on the trigger before its state is sampled.
        yield return null;

        // The wait is capped at three seconds of level time, so the callback still runs if the
        // closed state is never reached.
        float StartTime = Time.timeSinceLevelLoad;
        var animInfo = myAnimator.GetCurrentAnimatorStateInfo(0);

        // wait until the curtain is closed
        while (StartTime + 3 > Time.timeSinceLevelLoad && animInfo.IsName("anim@cortina_closed") == false)
        {
            animInfo = myAnimator.GetCurrentAnimatorStateInfo(0);

            yield return null;
        }

		if (callback != null)
		{
			callback ();
		}

        // Close
        Hide();
    }

	public static void Show()
	{
		CreateInstance ();

		if (m_instance.canvas.worldCamera == null)
		{
			m_instance.canvas.worldCamera = GameMode_Base.Get().CameraManager.GUICamera.myCamera;
		}

		if (m_instance.myAnimator != null)
		{
			m_instance.myAnimator.SetTrigger ("Show");
		}
	}

	public static void Hide()
	{
		CreateInstance ();

		if (m_instance.myAnimator != null)
		{
			m_instance.myAnimator.SetTrigger ("Hide");
		}
	}

	public static void ShowAuto()
	{
		Show();
		Hide();
	}
}
