// The host's part of the Unity player (not a Unity API): load the first scene, step frames on a simulated clock,
// hand work from other threads to the frame loop, quit. Also the engine's internals the object model shares:
// lifecycle messages, coroutine scheduling, end-of-frame destruction, Instantiate's copy.
// A frame: posted work, Start, FixedUpdate, the 2D physics step, Update, Invoke and coroutines, animators, LateUpdate, WaitForEndOfFrame,
// destruction, scene loads.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameStep = 1f / 30f;

		internal static int s_frame, s_building, s_mainThread;
		// How many times the engine was reset: a stand-in keeps a service's state for one run, as a process does.
		internal static int s_runs;
		internal static double s_time, s_levelLoadTime;
		internal static bool s_eofPhase, s_inFrame, s_quitRequested, s_quit;
		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> s_invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, double>> s_destroys = new List<KeyValuePair<Object, double>>();
		static readonly ConcurrentQueue<Action> s_posts = new ConcurrentQueue<Action>();
		static readonly Dictionary<(Type, string), MethodInfo> s_messages = new Dictionary<(Type, string), MethodInfo>();

		internal class Invocation { public MonoBehaviour owner; public string method; public double due; public int frame; }

		// Leaves the engine as in a new process (objects, scenes, clock, queues, caches).
		public static void Reset()
		{
			s_mainThread = Thread.CurrentThread.ManagedThreadId;
			s_runs++;
			// Answers still due to the old run arrive now and are dropped with its posts.
			SpinWait.SpinUntil(() => Volatile.Read(ref s_inFlight) <= 0, 60000);
			foreach (GameObject g in s_objects) { g.m_destroyed = true; foreach (Component c in g.m_components) c.m_destroyed = true; }
			s_objects.Clear(); s_behaviours.Clear(); s_coroutines.Clear(); s_invokes.Clear(); s_destroys.Clear();
			while (s_posts.TryDequeue(out _)) { }
			s_inFlight = 0;
			s_frame = 0; s_time = 0; s_levelLoadTime = 0; s_building = 0;
			s_eofPhase = s_inFrame = s_quitRequested = s_quit = PointerHeld = s_held = s_heldBefore = false;
			PointerPosition = Acceleration = Vector3.zero;
			Resources.Clear();
			SceneManager.ResetScenes();
			PlayerPrefs.Unload();
			Application.ResetLog();
		}

		// Loads the scene at once and runs its Awake/OnEnable.
		public static void Start(string sceneName)
		{
			s_mainThread = Thread.CurrentThread.ManagedThreadId;
			SceneManager.LoadNow(sceneName, LoadSceneMode.Single, null);
		}

		public static void Post(Action a) { s_posts.Enqueue(a); }

		// The player's pointer: its screen position and whether it is held down (Input reads them).
		public static Vector3 PointerPosition;
		public static bool PointerHeld;
		// Whether the pointer was held in this frame and the one before (Input reports a press and a release from them).
		internal static bool s_held, s_heldBefore;
		// The device's tilt (Input.acceleration), as the player holds it.
		public static Vector3 Acceleration;

		// Work another thread does for the game (an HTTP request): the next frame waits for its answer
		// before the clock moves on, so a run repeats whatever the network's speed.
		static int s_inFlight;
		internal static void WorkStarted() { Interlocked.Increment(ref s_inFlight); }
		internal static void WorkDone(Action a) { s_posts.Enqueue(a); Interlocked.Decrement(ref s_inFlight); }

		public static void Frame()
		{
			if (s_quit) return;
			s_mainThread = Thread.CurrentThread.ManagedThreadId;
			s_inFrame = true; s_eofPhase = false;
			SpinWait.SpinUntil(() => Volatile.Read(ref s_inFlight) <= 0, 60000);
			s_frame++;
			s_time = s_frame * (double)FrameStep;
			s_heldBefore = s_held; s_held = PointerHeld;
			for (int n = s_posts.Count; n > 0 && s_posts.TryDequeue(out Action a); n--)
			{
				try { a(); } catch (Exception e) { Debug.LogException(e); }
			}
			bool started;
			do
			{
				started = false;
				foreach (MonoBehaviour mb in s_behaviours.ToArray())
				{
					if (mb.m_destroyed || !mb.m_onEnabled || mb.m_started || PendingDestroy(mb)) continue;
					mb.m_started = started = true;
					Send(mb, "Start");
				}
			} while (started);
			SendAll("FixedUpdate");
			Physics2D.Simulate(FrameStep);
			SendAll("Update");
			RunInvokes();
			RunCoroutines(false);
			Animator.UpdateAll();
			SendAll("LateUpdate");
			s_eofPhase = true;
			RunCoroutines(true);
			for (int i; (i = s_destroys.FindIndex(d => d.Value <= s_time + 1e-6)) >= 0;)
			{
				Object o = s_destroys[i].Key;
				s_destroys.RemoveAt(i);
				DestroyNow(o);
			}
			SceneManager.RunPending();
			s_inFrame = false;
			if (s_quitRequested) Quit();
		}

		public static void RunSeconds(float simulatedSeconds)
		{
			int n = (int)Math.Ceiling(simulatedSeconds / FrameStep - 1e-4);
			for (int i = 0; i < n && !s_quit; i++) Frame();
		}

		public static bool RunUntil(Func<bool> done, float maxSimulatedSeconds)
		{
			int n = (int)Math.Ceiling(maxSimulatedSeconds / FrameStep - 1e-4);
			for (int i = 0; i < n && !s_quit; i++)
			{
				if (done()) return true;
				Frame();
			}
			return done();
		}

		// OnApplicationQuit on every live behaviour, then the scene is torn down and PlayerPrefs are saved, as Unity does.
		public static void Quit()
		{
			if (s_quit) return;
			s_quit = true;
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (!mb.m_destroyed && mb.m_awoken && mb.m_go.activeInHierarchy) Send(mb, "OnApplicationQuit");
			foreach (GameObject g in s_objects.ToArray()) if (!g.m_destroyed && g.m_transform.m_parent == null) DestroyNow(g);
			PlayerPrefs.Save();
		}

		// ---- lifecycle ----

		static void SendAll(string message)
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (!mb.m_destroyed && mb.m_started && mb.m_onEnabled) Send(mb, message);
		}

		internal static void Send(MonoBehaviour mb, string message)
		{
			MethodInfo m = Message(mb.GetType(), message);
			if (m == null) return;
			try
			{
				if (m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator e) mb.StartCoroutine(e);
			}
			catch (Exception e) { Debug.LogException(e); }
		}

		// A parameterless message declared on the class or a base class below MonoBehaviour, any access.
		static MethodInfo Message(Type type, string name)
		{
			if (s_messages.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return s_messages[(type, name)] = m;
		}

		// A method by name for StartCoroutine/Invoke: `args` parameters, or -1 for none or one.
		internal static MethodInfo Method(Type type, string name, int args)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int n = m.GetParameters().Length;
					if (m.Name == name && (n == args || (args == -1 && n <= 1))) return m;
				}
			return null;
		}

		internal static void Attach(GameObject g, Component c)
		{
			c.m_go = g;
			g.m_components.Add(c);
			if (!g.m_template && c is MonoBehaviour mb) s_behaviours.Add(mb);
		}

		internal static List<GameObject> Subtree(GameObject g, List<GameObject> list)
		{
			list.Add(g);
			foreach (Transform c in g.m_transform.m_children) Subtree(c.m_go, list);
			return list;
		}

		internal static void Activate(GameObject g) { ActivateAll(Subtree(g, new List<GameObject>())); }

		// Awake then OnEnable, behaviour by behaviour, for those now active in the hierarchy.
		internal static void ActivateAll(List<GameObject> gos)
		{
			foreach (GameObject g in gos)
				foreach (Component c in g.m_components.ToArray())
				{
					if (c is Animator an && an.m_enabled && g.activeInHierarchy) an.Activated();
					if (!(c is MonoBehaviour mb) || mb.m_destroyed || !g.activeInHierarchy) continue;
					if (!mb.m_awoken) { mb.m_awoken = true; Send(mb, "Awake"); }
					if (mb.m_enabled && !mb.m_onEnabled && !mb.m_destroyed && g.activeInHierarchy) { mb.m_onEnabled = true; Send(mb, "OnEnable"); }
				}
		}

		// OnDisable, and coroutines stop, for everything under g.
		internal static void Deactivate(GameObject g)
		{
			foreach (GameObject o in Subtree(g, new List<GameObject>()))
				foreach (Component c in o.m_components.ToArray())
				{
					if (!(c is MonoBehaviour mb)) continue;
					if (mb.m_onEnabled) { mb.m_onEnabled = false; Send(mb, "OnDisable"); }
					StopAll(mb);
				}
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (s_building > 0 || mb.m_destroyed || !mb.m_go.activeInHierarchy) return;
			if (mb.m_enabled && !mb.m_onEnabled)
			{
				if (!mb.m_awoken) { mb.m_awoken = true; Send(mb, "Awake"); }
				mb.m_onEnabled = true;
				Send(mb, "OnEnable");
			}
			else if (!mb.m_enabled && mb.m_onEnabled) { mb.m_onEnabled = false; Send(mb, "OnDisable"); }
		}

		// ---- destruction ----

		internal static void QueueDestroy(Object o, float t)
		{
			if (t <= 0) o.m_pendingDestroy = true;
			s_destroys.Add(new KeyValuePair<Object, double>(o, s_time + Math.Max(t, 0)));
		}

		static bool PendingDestroy(MonoBehaviour mb)
		{
			if (mb.m_pendingDestroy) return true;
			for (Transform t = mb.m_go.m_transform; t != null; t = t.m_parent) if (t.m_go.m_pendingDestroy) return true;
			return false;
		}

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o.m_destroyed) return;
			if (o is GameObject g)
			{
				if (g.activeInHierarchy) Deactivate(g);
				foreach (GameObject x in Subtree(g, new List<GameObject>()))
					foreach (Component c in x.m_components.ToArray())
						if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed) Send(mb, "OnDestroy");
				foreach (GameObject x in Subtree(g, new List<GameObject>()))
				{
					x.m_destroyed = true;
					s_objects.Remove(x);
					foreach (Component c in x.m_components)
					{
						c.m_destroyed = true;
						if (c is MonoBehaviour mb) { StopAll(mb); s_behaviours.Remove(mb); }
					}
				}
				if (g.m_transform.m_parent != null) g.m_transform.m_parent.m_children.Remove(g.m_transform);
			}
			else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (o is Component c)
			{
				if (c is MonoBehaviour mb)
				{
					if (mb.m_onEnabled) { mb.m_onEnabled = false; Send(mb, "OnDisable"); }
					if (mb.m_awoken) Send(mb, "OnDestroy");
					StopAll(mb);
					s_behaviours.Remove(mb);
				}
				c.m_destroyed = true;
				c.m_go.m_components.Remove(c);
			}
			else o.m_destroyed = true;
		}

		// ---- finding ----

		internal static IEnumerable<Object> FindAll(Type type)
		{
			foreach (GameObject g in s_objects.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				if (type.IsInstanceOfType(g)) yield return g;
				else foreach (Component c in g.m_components.ToArray()) if (type.IsInstanceOfType(c)) yield return c;
			}
		}

		// ---- Instantiate: copies the tree, then the serialized fields with references into the tree remapped ----

		internal static Object Clone(Object original, Transform parent, bool worldSpace, bool placed, Vector3 pos, Quaternion rot)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.m_go;
			if (src == null) return original.CloneAsset();
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = CloneTree(src, null, map, parent != null ? parent.m_go.m_scene : SceneManager.s_active);
			foreach (var kv in map) if (kv.Key is Component sc && !(sc is Transform)) CoreSerial.CopyFields(sc, kv.Value, map, 0);
			root.m_name = src.m_name + "(Clone)";
			Transform rt = root.m_transform;
			if (parent != null)
			{
				rt.m_parent = parent;
				parent.m_children.Add(rt);
				if (worldSpace) rt.position = src.m_transform.position;
			}
			else rt.m_localPosition = src.m_transform.position;
			if (placed) { rt.position = pos; rt.m_localRotation = rot; }
			if (root.activeInHierarchy) Activate(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, CoreScene scene)
		{
			Transform st = src.m_transform;
			GameObject g = new GameObject(src.m_name, scene, false, st is RectTransform);
			g.m_activeSelf = src.m_activeSelf;
			g.tag = src.tag;
			g.layer = src.layer;
			Transform t = g.m_transform;
			t.m_localPosition = st.m_localPosition; t.m_localRotation = st.m_localRotation; t.m_localScale = st.m_localScale;
			if (st is RectTransform sr) { ((RectTransform)t).m_pivot = sr.m_pivot; ((RectTransform)t).m_sizeDelta = sr.m_sizeDelta; }
			map[src] = g;
			map[st] = t;
			if (parent != null) { t.m_parent = parent; parent.m_children.Add(t); }
			foreach (Component c in src.m_components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				if (c is Behaviour b) ((Behaviour)n).m_enabled = b.m_enabled;
				Attach(g, n);
				map[c] = n;
			}
			foreach (Transform ch in st.m_children) CloneTree(ch.m_go, t, map, scene);
			return g;
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartCo(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.m_go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_owner = owner, m_root = routine };
			co.m_stack.Push(routine);
			s_coroutines.Add(co);
			Step(co);
			return co;
		}

		// Runs the coroutine to its next yield and records what it waits for.
		static void Step(Coroutine co)
		{
			while (!co.m_stopped)
			{
				if (co.m_stack.Count == 0)
				{
					co.m_done = true;
					s_coroutines.Remove(co);
					foreach (Coroutine w in co.m_waiters.ToArray()) if (!w.m_stopped) Step(w);
					return;
				}
				IEnumerator top = co.m_stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); StopCo(co); return; }
				if (co.m_stopped) return;
				if (!moved) { co.m_stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { co.m_stack.Push(nested); continue; }
				co.m_wait = y;
				co.m_frame = s_frame;
				if (y is Coroutine c)
				{
					if (c.m_done) co.m_wait = null;
					else c.m_waiters.Add(co);
				}
				else if (y is WaitForSeconds ws) co.m_until = s_time + ws.m_Seconds;
				else if (y is WaitForEndOfFrame) co.m_eofFrame = s_inFrame && !s_eofPhase ? s_frame : s_frame + 1;
				return;
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.m_stopped || co.m_done) continue;
				object w = co.m_wait;
				if (endOfFrame) { if (w is WaitForEndOfFrame && co.m_eofFrame <= s_frame) Step(co); continue; }
				if (w is WaitForEndOfFrame || w is Coroutine || co.m_frame >= s_frame) continue;
				if (w is WaitForSeconds && s_time < co.m_until - 1e-6) continue;
				if (w is AsyncOperation op && !op.isDone) continue;
				Step(co);
			}
		}

		internal static void StopCo(Coroutine co)
		{
			co.m_stopped = true;
			s_coroutines.Remove(co);
		}

		internal static void StopAll(MonoBehaviour mb)
		{
			foreach (Coroutine c in s_coroutines.ToArray()) if (c.m_owner == (object)mb) StopCo(c);
		}

		static void RunInvokes()
		{
			foreach (Invocation iv in s_invokes.ToArray())
			{
				if (iv.owner.m_destroyed) { s_invokes.Remove(iv); continue; }
				if (iv.frame >= s_frame || s_time < iv.due - 1e-6) continue;
				s_invokes.Remove(iv);
				MethodInfo m = Method(iv.owner.GetType(), iv.method, 0);
				if (m == null) { Debug.LogError("Trying to Invoke method: " + iv.owner.GetType().Name + "." + iv.method + " couldn't be called."); continue; }
				try { m.Invoke(iv.owner, BindingFlags.DoNotWrapExceptions, null, null, null); }
				catch (Exception e) { Debug.LogException(e); }
			}
		}
	}
}
