/*
 * Deactivates its own GameObject as soon as Awake runs. ActivatedInRuntime only gets and sets a
 * serialized flag hidden from the inspector.
 */
using UnityEngine;

public class HideOnPlay : ExposableMonobehaviour
{
    [HideInInspector]
    [SerializeField]
    private bool _activatedInRuntime;

    [ExposeProperty]
    public bool ActivatedInRuntime
    {
        get
        {
            return _activatedInRuntime;
        }

        set
        {
            _activatedInRuntime = value;
        }
    }

    void Awake()
    {
        this.gameObject.SetActive(false);
    }
}
