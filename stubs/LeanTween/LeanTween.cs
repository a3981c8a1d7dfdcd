// Stand-in for the LeanTween tween library, not rebuilt here: tweens advance by Time.deltaTime on the
// frame loop (a hidden runner object, made again after Host.Reset) and call their callbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tweens are kept in one static list, and each frame Update steps a copy of it, so callbacks may
/// add or cancel tweens; tweens whose object was destroyed are dropped without completing.
/// </summary>
public enum LeanTweenType { linear, easeInQuad }

public class LTDescr
{
	internal enum Kind { Value, Move, RotateAround }

	internal GameObject go;
	internal Kind kind;
	internal float from, to, time, passed;
	internal Vector3 toPos, axis, fromPos;
	internal bool keepZ, loop, started;
	internal Transform toTrans;
	internal Quaternion fromRot;
	internal LeanTweenType ease;
	Action onComplete, onStart;
	Action<object> onCompleteParam;
	Action<float> onUpdate;

	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
	public LTDescr setOnComplete(Action<object> onComplete) { onCompleteParam = onComplete; return this; }
	public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
	public LTDescr setOnStart(Action onStart) { this.onStart = onStart; return this; }
	public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
	public LTDescr setEaseInQuad() { return setEase(LeanTweenType.easeInQuad); }
	public LTDescr setLoopClamp() { loop = true; return this; }

	// Advances by dt; true once the tween has reached its end (looping tweens never do).
	internal bool Step(float dt)
	{
		Transform t = go.transform;
		if (!started) {
			started = true;
			fromPos = t.position;
			fromRot = t.localRotation;
			if (keepZ) toPos.z = fromPos.z;
			if (onStart != null) onStart();
		}
		passed += dt;
		bool done = passed >= time;
		if (done && loop) { passed = time > 0f ? passed % time : 0f; done = false; }
		float r = done || time <= 0f ? 1f : passed / time;
		if (ease == LeanTweenType.easeInQuad) r *= r;
		switch (kind) {
		case Kind.Value:
			if (onUpdate != null) onUpdate(from + (to - from) * r);
			break;
		case Kind.Move:
			t.position = Vector3.Lerp(fromPos, toTrans != null ? toTrans.position : toPos, r);
			break;
		case Kind.RotateAround:
			t.localRotation = fromRot * Quaternion.Euler(axis.x * to * r, axis.y * to * r, axis.z * to * r);
			break;
		}
		return done;
	}

	internal void Complete()
	{
		if (onComplete != null) onComplete();
		// Unlike LeanTween, which passes this callback the value given to setOnCompleteParam, this
		// stub has no such setter and always passes null.
		if (onCompleteParam != null) onCompleteParam(null);
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static Runner runner;

	class Runner : MonoBehaviour
	{
		void Update() { LeanTween.Update(Time.deltaTime); }
	}

	static LTDescr Add(GameObject go, LTDescr.Kind kind, float time)
	{
		if (runner == null) {
			tweens.Clear();
			GameObject host = new GameObject("~LeanTween");
			UnityEngine.Object.DontDestroyOnLoad(host);
			runner = host.AddComponent<Runner>();
		}
		LTDescr d = new LTDescr { go = go, kind = kind, time = time };
		tweens.Add(d);
		return d;
	}

	static void Update(float dt)
	{
		foreach (LTDescr d in tweens.ToArray()) {
			if (!tweens.Contains(d)) continue;
			if (d.go == null) { tweens.Remove(d); continue; }
			if (d.Step(dt)) { tweens.Remove(d); d.Complete(); }
		}
	}

	public static LTDescr move(GameObject gameObject, Vector3 to, float time)
	{
		LTDescr d = Add(gameObject, LTDescr.Kind.Move, time);
		d.toPos = to;
		return d;
	}

	// A 2D target keeps the object's own z.
	public static LTDescr move(GameObject gameObject, Vector2 to, float time)
	{
		LTDescr d = move(gameObject, (Vector3)to, time);
		d.keepZ = true;
		return d;
	}

	// Follows the target transform while it moves.
	public static LTDescr move(GameObject gameObject, Transform to, float time)
	{
		LTDescr d = Add(gameObject, LTDescr.Kind.Move, time);
		d.toTrans = to;
		return d;
	}

	public static LTDescr value(GameObject gameObject, float from, float to, float time)
	{
		LTDescr d = Add(gameObject, LTDescr.Kind.Value, time);
		d.from = from;
		d.to = to;
		return d;
	}

	public static LTDescr rotateAround(GameObject gameObject, Vector3 axis, float add, float time)
	{
		LTDescr d = Add(gameObject, LTDescr.Kind.RotateAround, time);
		d.axis = axis;
		d.to = add;
		return d;
	}

	public static void cancel(GameObject gameObject) { tweens.RemoveAll(d => ReferenceEquals(d.go, gameObject)); }
	public static void cancelAll() { tweens.Clear(); }
}
