/*
 * Hierarchical state machine that keeps states by name and switches between them. ChangeState
 * decides whether a request is honoured, using the current state's lock and Priority unless
 * forced. PerformStateChange then runs the exit and enter pair, optionally behind a curtain
 * transition. Being a BaseState itself, it forwards enter, update, exit and events to whichever
 * state is current.
 */
using System;
using System.Collections.Generic;

public class HStateMachine : BaseState
{
    /// <summary>
    /// Static, and overwritten by every constructor, so all machines share one name.
    /// </summary>
    public static string             Name;
	protected string			     m_currentState;
    protected string                 m_nextState;
    protected Dictionary<string, BaseState>   m_stateList;
    /// <summary>
    /// Requests refused by the lock or by priority are kept here, but only when the reason is
    /// STORY_EVENT.
    /// </summary>
    protected Queue<BaseState>       m_stateQueue;

	public HStateMachine()
    {
		Priority = 0;
		Locked = false;
        Name = "Base_State_Machine";
        m_stateList = new Dictionary<string, BaseState>();
        m_stateQueue = new Queue<BaseState>();
    }

    public void AddState(BaseState newState)
    {
        BaseState state;
        // Duplicate names are ignored: the first state added under a name keeps the slot.
        if (m_stateList.TryGetValue(newState.GetName(), out state) == false)
        {
            m_stateList[newState.GetName()] = newState;
        }
    }

    void Init(string initialState)
    {
        SetInitialState(initialState);
    }

    public void SetInitialState(string state)
    {
        m_currentState = state;
        // The name must already be registered, or the dictionary indexer throws
        // KeyNotFoundException. No OnExit is called on any previous state.
        m_stateList[m_currentState].OnEnter();
    }

    public void ChangeState(string nextState, TubiEnums.StateChangeReason reason, bool forceFinishPreviousState = false)
    {
		// Recorded before any check, so GetNextState reports the last request even when it is
		// refused.
		m_nextState = nextState;
		//stop the play in the same previous state
        if (nextState != StateIdle.Name && m_currentState == nextState)
        {
			return;
		}

		// Forcing skips both the lock check and the priority check.
		if (forceFinishPreviousState)
        {
			if (m_currentState == nextState)
			{
                UDebug.LogError("exit state is the same as the new state");
			}
			PerformStateChange(m_stateList[m_currentState],
				               m_stateList[nextState], nextState);
		}
		else if (m_stateList[m_currentState].Locked )
        {
			UDebug.Log("State " + m_currentState + " is LOCKED so no change to : " + nextState);
			
			if(reason == TubiEnums.StateChangeReason.STORY_EVENT)
			{
				m_stateQueue.Enqueue(m_stateList[nextState]);
			}
		}
		else if (m_stateList[m_currentState].Priority > m_stateList[nextState].Priority)
		{	
		UDebug.Log("State "+ m_currentState + " has a higher priority to state "+
		            nextState +". So there WON'T be a state change");
			
			if(reason == TubiEnums.StateChangeReason.STORY_EVENT)
			{
				m_stateQueue.Enqueue(m_stateList[nextState]);
			}
		}     
		else
		{
			
			PerformStateChange(m_stateList[m_currentState],
				               m_stateList[nextState], nextState);

		}
	}

	public void PerformStateChange(BaseState previousState, BaseState commingState, string newStateKey)
	{

		// With a transition, exit, key update and enter all run inside the curtain callback, so
		// until it runs getCurrentState still returns the previous state.
		if (previousState.WithTransition || commingState.WithTransition)
		{
			UICurtain.Show(() =>
			{
				UDebug.Log("Changing state from: " + m_currentState + " to : " + newStateKey);
				previousState.OnExit();
				m_currentState = newStateKey;
				commingState.OnEnter();
			});
		}
		else
		{
			UDebug.Log("Changing state from: " + m_currentState + " to : " + newStateKey);
			// Re-entering the same key (idle) calls OnEnter again without a preceding OnExit.
			if (m_currentState != newStateKey)
			{
				previousState.OnExit();	
			}
			m_currentState = newStateKey;
			commingState.OnEnter();
		}
	}

	public override void ManageEvent(BaseEvent Event)
    {
        m_stateList[m_currentState].ManageEvent(Event);
    }

	public BaseState getCurrentState()
	{
		return m_stateList[m_currentState];
	}

	//*******************
	// Monobehaviour Methods
	//*******************
	public override void OnEnter()
	{
        // Guarded so calls before SetInitialState do nothing. An unregistered non-empty name still
        // throws KeyNotFoundException.
        if (!String.IsNullOrEmpty(m_currentState) && m_stateList[m_currentState] != null)
        {
            m_stateList[m_currentState].OnEnter();
        }
	}

    public override void OnUpdate(float dt)
	{
        if (! String.IsNullOrEmpty(m_currentState) && m_stateList[m_currentState] != null)
        {
            m_stateList[m_currentState].OnUpdate(dt);
        }
	}

    public override void OnExit()
    {
        if (!String.IsNullOrEmpty(m_currentState) && m_stateList[m_currentState] != null)
        {
            m_stateList[m_currentState].OnExit();
        }
    }

    //* Monobehaviour Methods

	public override string GetName()
    {
        return Name;
    }

	public string GetNextState()
	{
		return m_nextState;
	}
}
