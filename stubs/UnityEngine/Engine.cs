// Stand-in for the Unity engine: the frame step that the host calls, and the scene's objects and components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The engine's state. Frame is the one member that no script calls: the host steps the game with it.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), previous = new HashSet<KeyCode> ();
		internal static int level = -1;

		public static void Reset ()
		{
			objects.Clear ();
			coroutines.Clear ();
			loads.Clear ();
			held = new HashSet<KeyCode> ();
			previous = new HashSet<KeyCode> ();
			level = -1;
		}

		/// <summary>
		/// Holds the keys, starts new scripts, runs the host's events (collisions, button calls), updates
		/// the scripts, steps the coroutines started before this frame and advances pending loads.
		/// </summary>
		public static void Frame (IEnumerable<KeyCode> keys, Action events = null)
		{
			previous = held;
			held = new HashSet<KeyCode> (keys);
			var waiting = coroutines.ToList ();
			var scripts = objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var script in scripts.Where (s => !s.started)) {
				script.started = true;
				script.Call ("Start");
			}
			events?.Invoke ();
			foreach (var script in scripts)
				script.Call ("Update");
			foreach (var routine in waiting)
				if (!routine.MoveNext ())
					coroutines.Remove (routine);
			foreach (var load in loads.ToList ())
				load.Advance ();
		}
	}

	public class GameObject
	{
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			Engine.objects.Add (this);
		}

		public string name { get; }
		public bool activeSelf { get; private set; }

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type componentType)
		{
			var component = (Component)Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		/// <summary>Calls the method, public or private, on every script of this object.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour> ().ToList ())
				script.Call (methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal object Call (string methodName, object value = null)
		{
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			return method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
		}

		public void StartCoroutine (string methodName) { StartCoroutine ((IEnumerator)Call (methodName)); }

		/// <summary>Runs the routine up to its first yield; each yield then waits one frame.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Engine.coroutines.Add (routine);
		}
	}

	/// <summary>Keeps the parameters set, in the order first set, for the host to print.</summary>
	public class Animator : Component
	{
		public readonly OrderedDictionary<string, object> parameters = new OrderedDictionary<string, object> ();

		public void SetFloat (string name, float value) { parameters[name] = value; }

		public void SetBool (string name, bool value) { parameters[name] = value; }
	}

	public class Collision
	{
		public Collision (GameObject gameObject) { this.gameObject = gameObject; }

		public GameObject gameObject { get; }
	}
}
