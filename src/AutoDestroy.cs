using UnityEngine;
using System.Collections;

/// <summary>
/// Self-removing particle effect; checks every timeToLeave seconds whether the system and its
/// children have finished.
/// </summary>
[RequireComponent(typeof (ParticleSystem))]
public class AutoDestroy : MonoBehaviour
{
    public bool OnlyDeactivate;
    public float timeToLeave = 2f;

    private void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    /// <summary>
    /// Deactivation destroys the object unless OnlyDeactivate is set, in which case the object
    /// is kept for reuse.
    /// </summary>
    private void OnDisable()
    {
        if(!OnlyDeactivate)
            Destroy(this.gameObject);
    }

    private IEnumerator CheckIfAlive ()
    {
        while(true)
        {
            yield return new WaitForSeconds(timeToLeave);
            // IsAlive(true) includes child particle systems, so the object lives until every child
            // has stopped emitting.
            if(!GetComponent<ParticleSystem>().IsAlive(true))
            {
                if(OnlyDeactivate)
                    this.gameObject.SetActive(false);
                else
                    Destroy(this.gameObject);
                break;
            }
        }
    }
}
