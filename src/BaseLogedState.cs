/*
 * Base for states that log entering and leaving and time how long they have been active.
 * Subclasses must supply Reset, which runs on every exit.
 */
using UnityEngine;

public abstract class BaseLogedState : BaseState
{
	
	protected AnimationManager m_anim_manager;
    protected bool             active;
    protected float            activeTime;

	public virtual void Init(AnimationManager _manager)
	{
		m_anim_manager = _manager;
	}

    public override void OnUpdate(float dt)
    {
		if (active)
		{
            // activeTime grows only between OnEnter and OnExit, and OnEnter sets it back to zero.
            activeTime += dt;
		}
    }
    public override void OnEnter()
    {
        UDebug.Log("Entering State "+GetName());
        active      = true;
        activeTime = 0;
    }
    public override void OnExit()
    {
        active = false;
        UDebug.Log("Exiting State "+GetName());
		// Reset runs after active is cleared, so each exit ends in the subclass's own Reset.
		Reset();

    }

	public override void ManageEvent( BaseEvent Event )
	{
		if (Event.GetType() == typeof(ClickedClosePlayerEvent))
		{
		}
	}

	public abstract void Reset();
}
