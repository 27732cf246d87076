// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Unity is this game's host and can't be had here; these keep the
// scene's objects in memory, and Engine (Engine.cs) runs their Awake, Start, Update and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objname = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return objname; } set { objname = value; } }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		/// <summary>The object's root survives scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) { go.transform.root.gameObject.keep = true; }
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object FindObjectOfType(Type type)
		{
			return Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components)
				.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		/// <summary>As in Unity, a destroyed object compares equal to null.</summary>
		public static bool operator ==(Object x, Object y)
		{
			var xnull = ReferenceEquals(x, null) || x.destroyed;
			var ynull = ReferenceEquals(y, null) || y.destroyed;
			return xnull || ynull ? xnull && ynull : ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public Transform transform { get; }
		/// <summary>Layer 2 is Ignore Raycast: the physics raycasts pass through it.</summary>
		public int layer { get; set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) { return; }
			active = value;
			Engine.ActiveChanged(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.go = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool awoken, started;

		public bool enabled { get; set; } = true;
		public bool isActiveAndEnabled { get { return enabled && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>Runs the routine at once up to its first yield, as Unity does.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine(this, routine);
			coroutines.Add(co);
			Engine.Resume(co);
			return co;
		}

		public void StopAllCoroutines()
		{
			foreach (var co in coroutines.ToList()) { co.Stop(); }
		}
	}

	public class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Transform parent
		{
			get { return parentT; }
			set
			{
				if (parentT != null) { parentT.children.Remove(this); }
				parentT = value;
				if (value != null) { value.children.Add(this); }
			}
		}

		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>No rotation or scale here: the world position is the sum of the local ones.</summary>
		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.position + localPosition; }
			set { localPosition = parentT == null ? value : value - parentT.position; }
		}
	}
}
