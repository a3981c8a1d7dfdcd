/*
 * Each frame, in edit mode too, multiplies the colors of this object's and its active children's
 * SpriteRenderers by colorTint. The base colors are captured once in Start, so tints never stack.
 * resetColors restores those base colors.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CharacterColorTint : MonoBehaviour {

    public Color colorTint;

    SpriteRenderer[] renderers;
    Color[] baseColors;

    void Start () {
        renderers = GetComponentsInChildren<SpriteRenderer>();

        baseColors = new Color[renderers.Length];
        for (int i = 0; i < renderers.Length; ++i)
            baseColors[i] = renderers[i].color;
    }

    void Update () {
        for (int i = 0; i < renderers.Length; ++i)
            renderers[i].color = colorTint * baseColors[i];
    }

    public void resetColors() {
        if (renderers != null)
        {
            for (int i = 0; i < renderers.Length; ++i)
                renderers[i].color = baseColors[i];
        }
    }

}
