using System;

/// <summary>
/// Basic event. Inherit handles a NODATA event.
/// </summary>
public class BaseEvent : EventArgs 
{
	/// <summary>
	/// Determine whether the specified event has been consumed by any system.
	/// </summary>
	public bool Consummed = false;
	
	/// <summary>
	/// Quick event identifier
	/// </summary>
	public static readonly BaseEvent Empty = new BaseEvent();

}
