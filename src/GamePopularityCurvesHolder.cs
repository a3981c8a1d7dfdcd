/*
 * Exposes one AnimationCurve set in the inspector, named popularity.
 */
using UnityEngine;

public class GamePopularityCurvesHolder : MonoBehaviour
{
    public AnimationCurve popularity;
}
