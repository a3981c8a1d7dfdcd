/*
 * MonoBehaviour whose Start and Update hooks are empty, so it adds no behaviour.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Newtonsoft.Json;

public class EffectsBombExplosion : MonoBehaviour
{

	void Start () {

	}
	
	void Update () {
		
	}
}
