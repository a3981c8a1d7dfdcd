/*
 * Each time this object is enabled, it starts a 2.5-second timer and then destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JplatformBroken : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive()
    {
        yield return new WaitForSeconds(2.5f);
        Destroy(this.gameObject);
    }
}
