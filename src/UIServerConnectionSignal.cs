/*
 * Caches the object's Animator in Awake, which Unity runs before the first OnEnable, then sets its
 * "Start" trigger on every enable.
 */
#region Using Directives

using UnityEngine;

#endregion

public class UIServerConnectionSignal : MonoBehaviour
{
	#region PRIVATE_FIELDS

	private Animator anim;

	#endregion

	#region Unity

	private void Awake()
	{
		anim = GetComponent<Animator>();
	}

	private void OnEnable()
	{
		if (anim != null)
		{
			anim.SetTrigger("Start");
		}
	}

	#endregion
}
