/*
 * Base behaviour for clickable scene props. Awake finds the 2D collider. OnEnable registers the
 * prop with the current game mode and hooks that collider into InputManager's click-up dispatch,
 * and OnDisable undoes both. Click-ups reach OnClicked, which calls Click only after a subclass's
 * Init has set CanClickOnState. Click marks the prop as the player's interacting prop.
 */
using UnityEngine;

public abstract class GamePropBase : MonoBehaviour
{
    [Header("Base anchors")]
    public Transform StartAction;

    /// <summary>
    /// Searched on this object first, then on its children including inactive ones. It is also the
    /// key used for click registration.
    /// </summary>
    protected Collider2D collider;
    protected Vector3 objPosition;
    protected Vector3 pointerPosition;
    /// <summary>
    /// Stays false until a subclass's Init sets it, so earlier clicks only record positions.
    /// </summary>
    protected bool CanClickOnState = false;


    public abstract void Init();

    public virtual void Awake() {

        collider = gameObject.GetComponent<Collider2D>();
        if (!collider)
        {
            collider = gameObject.GetComponentInChildren<Collider2D>(true);
        }

    }

    public virtual void OnEnable() {

        if (GameMode_Base.Get() != null)
        {
            GameMode_Base.Get().RegisterGameProp(this);
        }

        // If the game has not loaded yet, Init is not run here, and the prop stays unclickable
        // until something else calls it.
        if (GameMode_Base.Get() != null && GameMode_Base.Get().GameLoaded)
        {
            Init();
        }

        InputManager.RegisterGameObjectClickUp(collider, OnClicked);

    }

    public virtual void OnDisable() {
        if (GameMode_Base.Get() != null)
        {
            GameMode_Base.Get().UnRegisterGameProp(this);
        }

        InputManager.UnRegisterGameObjectClickUp(collider);

    }

    public Collider2D GetClickCollider() {
        return collider;
    }

    public virtual void OnClicked(Collider2D collider, Vector3 _objPosition, Vector3 _pointerPosition) {
        objPosition = _objPosition;
        pointerPosition = _pointerPosition;

        if (CanClickOnState)
        {
            // While a decoration change is active, clicks are swallowed after the positions are
            // stored.
            if(Module_Decorations.Instance!=null && Module_Decorations.Instance.DecoChangeActive)
            {
                return;
            }
            Click();
        }

    }

    public virtual void Click()
    {
        GameMode_Base.Get().Player.SetInteractingProp(this);
        SoundManager.StopCurrentVoice();
    }
    public void ClearChildren()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject); // immediate because we need the child count updated
        }
    }
}
