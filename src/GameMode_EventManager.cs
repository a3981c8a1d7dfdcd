using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Global bus of GameEvents. A listener is called for events of exactly its type, once however
/// often it was added. Timed events wait on a runner that survives scene loads.
/// </summary>
public static class GameMode_EventManager
{
	public delegate void EventDelegate<T>(T e) where T : GameEvent;

	class Listener
	{
		public Delegate key;
		public Action<GameEvent> call;
	}

	/// <summary>
	/// Hosts the timed events' coroutines.
	/// </summary>
	class TimedEventRunner : MonoBehaviour
	{
	}

	static Dictionary<Type, List<Listener>> listeners = new Dictionary<Type, List<Listener>>();
	static TimedEventRunner runner;

	public static void AddListener<T>(EventDelegate<T> del) where T : GameEvent
	{
		List<Listener> list;
		if (!listeners.TryGetValue(typeof(T), out list))
		{
			list = new List<Listener>();
			listeners[typeof(T)] = list;
		}
		if (list.Exists(l => l.key.Equals(del)))
			return;
		Listener listener = new Listener();
		listener.key = del;
		listener.call = e => del((T)e);
		list.Add(listener);
	}

	public static void RemoveListener<T>(EventDelegate<T> del) where T : GameEvent
	{
		List<Listener> list;
		if (listeners.TryGetValue(typeof(T), out list))
			list.RemoveAll(l => l.key.Equals(del));
	}

	/// <summary>
	/// Calls the listeners registered when the event is raised; ones added or removed by a
	/// listener take effect from the next event.
	/// </summary>
	public static void TriggerEvent(GameEvent e)
	{
		List<Listener> list;
		if (e == null || !listeners.TryGetValue(e.GetType(), out list))
			return;
		Listener[] current = list.ToArray();
		for (int i = 0; i < current.Length; i++)
			current[i].call(e);
	}

	public static void TriggerEvent<T>(T e) where T : GameEvent
	{
		TriggerEvent((GameEvent)e);
	}

	/// <summary>
	/// Raises the event after this many seconds of game time.
	/// </summary>
	public static void TriggerTimedEvent(long seconds, GameEvent e)
	{
		if (runner == null)
		{
			GameObject go = new GameObject("GameMode_EventManager");
			UnityEngine.Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<TimedEventRunner>();
		}
		runner.StartCoroutine(TriggerAfter(seconds, e));
	}

	static IEnumerator TriggerAfter(long seconds, GameEvent e)
	{
		yield return new WaitForSeconds(seconds);
		TriggerEvent(e);
	}
}
