using UnityEngine;

/// <summary>
/// Spawning and hierarchy helpers used across the game.
/// </summary>
public static class Extensions
{
	/// <summary>
	/// Checks the prefab holds a T, spawns a copy (under parent, keeping its local values, when
	/// given) and returns the copy's T. description names the prefab in the error when the check
	/// fails; null is returned then.
	/// </summary>
	public static T CheckAndSpawn<T>(this GameObject prefab, string description, Transform parent = null) where T : Component
	{
		if (prefab == null)
		{
			Debug.LogError("CheckAndSpawn: no prefab for " + description);
			return null;
		}
		if (prefab.GetComponent<T>() == null)
		{
			Debug.LogError("CheckAndSpawn: " + description + " has no " + typeof(T).Name);
			return null;
		}
		GameObject spawned = Object.Instantiate(prefab);
		if (parent != null)
			spawned.transform.SetParent(parent, false);
		return spawned.GetComponent<T>();
	}

	public static T CheckAndSpawn<T>(this TypeSafe.PrefabResource prefab, string description, Transform parent = null) where T : Component
	{
		return prefab.Load().CheckAndSpawn<T>(description, parent);
	}

	/// <summary>
	/// Puts the transform on its parent's origin; rotation and scale are kept.
	/// </summary>
	public static void GoToZero(this Transform transform)
	{
		transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// Detaches and destroys every child, so the transform is empty at once.
	/// </summary>
	public static void RemoveAllChildren(this Transform transform)
	{
		for (int i = transform.childCount - 1; i >= 0; i--)
		{
			Transform child = transform.GetChild(i);
			child.SetParent(null, false);
			Object.Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// Destroys every child; they go at the end of the frame.
	/// </summary>
	public static void destroyAllChildren(this Transform transform)
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			Object.Destroy(transform.GetChild(i).gameObject);
		}
	}

	public static void SetLayerRecursively(this GameObject gameObject, int layer)
	{
		gameObject.layer = layer;
		for (int i = 0; i < gameObject.transform.childCount; i++)
		{
			gameObject.transform.GetChild(i).gameObject.SetLayerRecursively(layer);
		}
	}
}
