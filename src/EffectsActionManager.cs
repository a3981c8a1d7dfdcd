/*
 * Declares an empty MonoBehaviour component with no fields or behaviour.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Newtonsoft.Json;

public class EffectsActionManager : MonoBehaviour {



}
