/*
 * Stores a Transform's world position with its local rotation and scale, and SetValues writes the
 * same three values onto another Transform.
 */
using UnityEngine;

public class TransformCopy
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 scale;

	public TransformCopy(Transform origin)
    {
        position = origin.position;
        rotation = origin.localRotation;
        scale = origin.localScale;
    }

    public void SetValues(Transform destiny)
    {
        destiny.position = position;
        destiny.localRotation = rotation;
        destiny.localScale = scale;
    }
}
