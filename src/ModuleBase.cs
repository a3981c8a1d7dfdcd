/*
 * Base class for modules whose setup runs as an Init coroutine.
 */
using UnityEngine;
using System.Collections;

public abstract class ModuleBase : MonoBehaviour 
{
	abstract public IEnumerator Init();
}
