// Stand-in for the Unity engine's player loop. Not a Unity API: the host (example/) and the tests
// drive it. It keeps the scene's objects, calls Awake, Start and Update on active objects and
// enabled behaviours, runs coroutines on a clock that the caller advances frame by frame, and
// hands over to the next scene at the end of the frame that asked for it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> waiting = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool loading;
		static string pendingScene;

		/// <summary>Builds a scene's objects by name; the host sets it.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Exceptions that a script raised; Unity logs them and goes on, so does this.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static string SceneName { get; private set; }
		public static int Frame { get; private set; }

		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed); } }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Added(Component c)
		{
			if (!loading && c.gameObject.activeInHierarchy) { Awake(c); }
		}

		internal static void ActiveChanged(GameObject go)
		{
			var subtree = Subtree(go).ToList();
			if (go.activeInHierarchy)
			{
				if (loading) { return; }
				foreach (var c in subtree.Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToList())) { Awake(c); }
			}
			else
			{
				// Unity stops a behaviour's coroutines when its object goes inactive.
				foreach (var mb in subtree.SelectMany(g => g.components).OfType<MonoBehaviour>()) { mb.StopAllCoroutines(); }
			}
		}

		static IEnumerable<GameObject> Subtree(GameObject go)
		{
			yield return go;
			foreach (var child in go.transform.children.ToList())
			{
				foreach (var g in Subtree(child.gameObject)) { yield return g; }
			}
		}

		static void Awake(Component c)
		{
			var b = c as Behaviour;
			if (b == null || b.awoken || b.destroyed) { return; }
			b.awoken = true;
			Call(b, "Awake");
		}

		internal static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed) { return; }
			if (obj is GameObject go)
			{
				foreach (var g in Subtree(go).ToList())
				{
					foreach (var c in g.components.ToList()) { Destroy(c); }
					g.destroyed = true;
				}
				go.transform.parent = null;
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				(c as MonoBehaviour)?.StopAllCoroutines();
				Call(c, "OnDestroy");
			}
		}

		/// <summary>Calls a message method (Awake, Start, OnMouseDown...) if the type has one.</summary>
		internal static void Call(Component c, string method)
		{
			var type = c.GetType();
			if (!methods.TryGetValue((type, method), out var mi))
			{
				for (var t = type; t != null && mi == null; t = t.BaseType)
				{
					mi = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, method)] = mi;
			}
			if (mi == null) { return; }
			try
			{
				var result = mi.Invoke(c, null);
				if (result is IEnumerator routine && c is MonoBehaviour mb) { mb.StartCoroutine(routine); }
			}
			catch (TargetInvocationException e) { Fail(e.InnerException); }
		}

		/// <summary>Sends a message to the enabled behaviours of an active object.</summary>
		public static void SendMessage(GameObject go, string method)
		{
			if (go == null || !go.activeInHierarchy) { return; }
			foreach (var b in go.components.OfType<Behaviour>().Where(b => b.enabled).ToList()) { Call(b, method); }
		}

		static void Fail(Exception e)
		{
			Exceptions.Add(e);
			Debug.LogException(e);
		}

		/// <summary>Loads a scene now, as at the start of the program.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (var go in objects.Where(g => g.transform.parent == null && !g.keep && !g.destroyed).ToList()) { Destroy(go); }
			objects.RemoveAll(g => g.destroyed);
			waiting.RemoveAll(co => co.done);
			SceneName = name;
			Console.WriteLine("[scene] " + name);
			loading = true;
			try { SceneBuilder?.Invoke(name); }
			finally { loading = false; }
			foreach (var c in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList()) { Awake(c); }
		}

		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>Ends the run: every object goes, those kept across scenes too.</summary>
		public static void Reset()
		{
			foreach (var go in objects.Where(g => g.transform.parent == null).ToList()) { Destroy(go); }
			objects.Clear();
			waiting.Clear();
			Input.Clear();
			pendingScene = SceneName = null;
		}

		/// <summary>One frame: input, Start, Update, coroutines, then the end of the frame.</summary>
		public static void Step(float dt = 1f / 60f)
		{
			Frame++;
			Time.deltaTime = dt;
			Time.time += dt;
			var live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Behaviour>().ToList();
			foreach (var b in live.Where(b => !b.started && b.awoken && b.isActiveAndEnabled && !b.destroyed))
			{
				b.started = true;
				Call(b, "Start");
			}
			Input.BeginFrame();
			foreach (var b in live.Where(b => b.started && b.isActiveAndEnabled && !b.destroyed)) { Call(b, "Update"); }
			foreach (var co in waiting.ToList())
			{
				if (!co.done && co.Ready()) { Resume(co); }
			}
			waiting.RemoveAll(co => co.done);
			Input.EndFrame();
			objects.RemoveAll(g => g.destroyed);
			if (pendingScene != null) { LoadScene(pendingScene); }
		}

		/// <summary>Runs frames until that much time has passed.</summary>
		public static void Run(float seconds, float dt = 1f / 60f)
		{
			var end = Time.time + seconds - dt / 2;
			do { Step(dt); } while (Time.time < end);
		}

		/// <summary>Runs the routine until its next yield and notes what it waits for.</summary>
		internal static void Resume(Coroutine co)
		{
			while (!co.done)
			{
				bool more;
				try { more = co.routine.MoveNext(); }
				catch (Exception e) { Fail(e); more = false; }
				if (!more)
				{
					co.Finish();
					return;
				}
				if (co.Wait(co.routine.Current))
				{
					if (!waiting.Contains(co)) { waiting.Add(co); }
					return;
				}
			}
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public virtual bool isDone { get; protected set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal bool done;
		readonly List<Coroutine> parents = new List<Coroutine>();
		Func<bool> until;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>True when the routine must wait; false to run on at once.</summary>
		internal bool Wait(object y)
		{
			until = null;
			if (y is WaitForSeconds w)
			{
				var at = Time.time + w.seconds;
				until = () => Time.time >= at - 0.0001f;
			}
			else if (y is IEnumerator nested)
			{
				y = owner.StartCoroutine(nested);
			}
			if (y is Coroutine child)
			{
				if (child.done) { return false; }
				child.parents.Add(this);
				until = () => false;
				return true;
			}
			if (y is AsyncOperation op) { until = () => op.isDone; }
			else if (until == null)
			{
				// null or anything else: the next frame.
				var frame = Engine.Frame;
				until = () => Engine.Frame > frame;
			}
			return true;
		}

		internal bool Ready() { return !owner.destroyed && until(); }

		internal void Finish()
		{
			done = true;
			owner.coroutines.Remove(this);
			foreach (var p in parents.ToList())
			{
				if (!p.done) { Engine.Resume(p); }
			}
		}

		internal void Stop()
		{
			done = true;
			owner.coroutines.Remove(this);
		}
	}
}
