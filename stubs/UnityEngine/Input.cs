// Stand-in for the Unity engine (UnityEngine): Input, Physics, Physics2D, Camera and the colliders.
// With no renderer, a tap names the object it lands on: Input.Tap and Input.Drag (stand-in only)
// press on that object in the next frame, send it OnMouseDown, OnMouseDrag and OnMouseUp as Unity
// does, and the raycasts of that frame return it while its collider is enabled. The camera maps
// world and screen points one to one.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Input
	{
		static readonly Queue<Action> frames = new Queue<Action>();
		static bool down, held, up;
		internal static GameObject target;

		public static Vector3 mousePosition { get; private set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		/// <summary>True while taps or drags are still queued.</summary>
		public static bool busy { get { return frames.Count > 0 || held; } }

		public static void Tap(GameObject go)
		{
			frames.Enqueue(() => Press(go));
			frames.Enqueue(Release);
		}

		/// <summary>Presses on the object, moves the pointer to the screen point over the frames, and lets go.</summary>
		public static void Drag(GameObject go, Vector3 to, int steps = 10)
		{
			var from = Vector3.zero;
			frames.Enqueue(() => { Press(go); from = mousePosition; });
			for (int i = 1; i <= steps; i++)
			{
				var t = (float)i / steps;
				frames.Enqueue(() =>
				{
					held = true;
					mousePosition = Vector3.Lerp(from, to, t);
					Engine.SendMessage(target, "OnMouseDrag");
				});
			}
			frames.Enqueue(Release);
		}

		static void Press(GameObject go)
		{
			target = go;
			down = held = true;
			mousePosition = Camera.main != null ? Camera.main.WorldToScreenPoint(go.transform.position) : go.transform.position;
			Engine.SendMessage(go, "OnMouseDown");
		}

		static void Release()
		{
			up = true;
			held = false;
			Engine.SendMessage(target, "OnMouseUp");
			Engine.SendMessage(target, "OnMouseUpAsButton");
		}

		internal static void BeginFrame()
		{
			down = up = false;
			if (frames.Count > 0) { frames.Dequeue()(); }
		}

		internal static void Clear()
		{
			frames.Clear();
			down = held = up = false;
			target = null;
		}

		internal static void EndFrame()
		{
			if (up) { target = null; }
		}

		internal static T Hit<T>() where T : Behaviour
		{
			var c = target != null && target.layer != 2 ? target.GetComponent<T>() : null;
			return c != null && c.enabled && c.gameObject.activeInHierarchy ? c : null;
		}
	}

	public class Collider : Behaviour
	{
	}

	public class Collider2D : Behaviour
	{
		public Bounds bounds;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { collider = Input.Hit<Collider>() };
			return hit.collider != null;
		}
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Input.Hit<Collider2D>() };
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
	}
}
