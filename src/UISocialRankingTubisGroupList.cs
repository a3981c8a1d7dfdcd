/*
 * Row prefab script for the ranking grid; holds one parent transform.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class UISocialRankingTubisGroupList : MonoBehaviour
{
    [Header("Parent")]
    [SerializeField]
    Transform parentTrans;
}
