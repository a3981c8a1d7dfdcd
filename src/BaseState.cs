/// <summary>
/// Contract for every state the machine holds: enter, per-frame update, exit, event handling and a
/// name used as its key. It also carries the Priority, lock and transition flags the machine reads
/// when deciding a change.
/// </summary>
public abstract class BaseState
{
	protected string      m_name;
	private bool          m_locked;
	public  int           Priority;
	public	bool		  BlocksPopUps;
    public	bool		  WithTransition;

    public bool Locked
    {
        get
        {
            return m_locked;
        }
        set
        {
            m_locked = value;
            // Only setting true raises StateLockedEvent, and it does so on every such set, even
            // when the state is already locked.
            if (m_locked)
            {
                UDebug.Log("triggered state locked");
                GameMode_EventManager.TriggerEvent(new StateLockedEvent());
            }

        }
    }

    public abstract void OnEnter();
    public abstract void OnUpdate(float dt);
    public abstract void OnExit();
    public abstract void ManageEvent(BaseEvent Event);
	public abstract string GetName();
}
