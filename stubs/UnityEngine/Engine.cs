// Stand-in for the Unity engine (not Unity): the object model and the player loop that the game's
// scripts rely on, run by the host through Engine.Frame. No rendering, physics or sound.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		/// <summary>Destroys obj at the end of the frame in which t seconds of game time have passed.</summary>
		public static void Destroy (Object obj, float t = 0f) { Engine.destroys.Add (new KeyValuePair<double, Object> (Engine.now + t, obj)); }

		public static void DestroyImmediate (Object obj) { Engine.Kill (obj); }

		public static void DontDestroyOnLoad (Object obj)
		{
			Component c = obj as Component;
			(c != null ? c.gameObject : (GameObject)obj).kept = true;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent (Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public class SerializeField : Attribute { }

	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws when a tag that is not defined
		/// in the project's tag list is set.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;

		/// <summary>A new object is active and at the root. A host that builds a scene deactivates it
		/// first, so that its components wake only once their fields are set.</summary>
		public GameObject (string name = "GameObject")
		{
			this.name = name;
			activeSelf = true;
			Engine.objects.Add (this);
			transform = new Transform { gameObject = this };
			components.Add (transform);
		}

		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (transform.parent == null || transform.parent.gameObject.activeInHierarchy)
				Activated (value);
		}

		void Activated (bool on)
		{
			foreach (Component c in components.ToArray ()) {
				if (on)
					Engine.Wake (c);
				else if (c.awake && Engine.Enabled (c))
					Engine.Call (c, "OnDisable");
			}
			foreach (Transform child in transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					child.gameObject.Activated (on);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.m_Type0) == null)
					AddComponent (r.m_Type0);
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			Engine.components.Add (c);
			if (activeInHierarchy)
				Engine.Wake (c);
			return c;
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof(T)); }

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T> ();
				if (found != null)
					return found;
			}
			return default(T);
		}

		/// <summary>
		/// A tag that no object has gives null here, but an undefined tag also gives null here,
		/// unlike Unity, which throws for it; the first active match in creation order is returned.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject g in Engine.objects)
				if (g.tag == tag && g.activeInHierarchy)
					return g;
			return null;
		}

		/// <summary>Calls the named method, private or inherited, on every component that has it,
		/// with value when the method takes an argument.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// A method name that no component has does nothing here, while Unity's default
			// SendMessage option logs an error when nothing receives the message.
			foreach (Component c in components.ToArray ())
				if (!c.destroyed)
					Engine.Call (c, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool awake, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T GetComponentInParent<T> () { return gameObject.GetComponentInParent<T> (); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub: setting it calls neither OnEnable nor OnDisable, unlike
		/// Unity, which calls them when enabled changes.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time) { InvokeRepeating (methodName, time, 0f); }

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Pending { target = this, method = methodName, time = Engine.now + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll (p => p.target == this && p.method == methodName);
		}

		public bool IsInvoking (string methodName) { return Engine.invokes.Exists (p => p.target == this && p.method == methodName); }

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		/// <summary>
		/// A plain world position: moving a parent leaves its children where they are, while in
		/// Unity children move with their parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) { return children [index]; }

		/// <summary>Turns the object by the given angles about its own axes.</summary>
		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle); }
	}

	/// <summary>
	/// The host's side of the engine: Frame advances the game by one frame, in the player loop's
	/// order (Start, Update, invokes, LateUpdate, OnGUI, destroys, then a scene load).
	/// </summary>
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double time;
			public float rate;
		}

		internal static double now;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Component> components = new List<Component> ();
		internal static readonly List<Pending> invokes = new List<Pending> ();
		internal static readonly List<KeyValuePair<double, Object>> destroys = new List<KeyValuePair<double, Object>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		const double Slack = 1e-4;

		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			for (int i = 0; i < components.Count; i++) {
				Component c = components [i];
				if (!c.started && c.awake && Live (c)) {
					c.started = true;
					Call (c, "Start");
				}
			}
			Each ("Update");
			while (Time.deltaTime > 0) {
				Pending next = null;
				foreach (Pending p in invokes)
					if (p.time <= now + Slack && (next == null || p.time < next.time))
						next = p;
				if (next == null)
					break;
				if (next.rate > 0)
					next.time += next.rate;
				else
					invokes.Remove (next);
				Call (next.target, next.method);
			}
			Each ("LateUpdate");
			Each ("OnGUI");
			foreach (KeyValuePair<double, Object> d in destroys.ToArray ())
				if (d.Key <= now + Slack) {
					destroys.Remove (d);
					Kill (d.Value);
				}
			// A load here only removes root objects that were not kept; no object of the loaded
			// scene is created, unlike Unity, which builds the scene's objects.
			if (Application.loading != null) {
				foreach (GameObject g in objects.ToArray ())
					if (g.transform.parent == null && !g.kept)
						Kill (g);
				Application.loadedLevelName = Application.loading;
				Application.loading = null;
			}
		}

		/// <summary>Empties the world and sets the clocks back, for a fresh run.</summary>
		public static void Reset ()
		{
			foreach (GameObject g in objects)
				g.destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			objects.Clear ();
			components.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.loadedLevelName = "";
			Application.loading = null;
		}

		static void Each (string message)
		{
			foreach (Component c in components.ToArray ())
				if (c.started && Live (c))
					Call (c, message);
		}

		static bool Live (Component c) { return !c.destroyed && c.gameObject.activeInHierarchy && Enabled (c); }

		internal static bool Enabled (Component c)
		{
			Behaviour b = c as Behaviour;
			return b == null || b.enabled;
		}

		internal static void Wake (Component c)
		{
			if (!c.awake) {
				c.awake = true;
				Call (c, "Awake");
			}
			if (Live (c))
				Call (c, "OnEnable");
		}

		internal static void Kill (Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			Component c = obj as Component;
			if (c != null) {
				if (c.awake && Live (c))
					Call (c, "OnDisable");
				// Only OnDisable is called before removal; OnDestroy is never called here, unlike
				// Unity, which calls it on each destroyed behaviour.
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				components.Remove (c);
				invokes.RemoveAll (p => p.target == c);
				return;
			}
			GameObject g = (GameObject)obj;
			foreach (Transform child in g.transform.children.ToArray ())
				Kill (child.gameObject);
			foreach (Component part in g.components.ToArray ())
				Kill (part);
			g.destroyed = true;
			g.transform.parent = null;
			objects.Remove (g);
		}

		/// <summary>Runs a message method as the engine does: found by name in the component's class or
		/// a base class, whatever its access, given value when it takes a parameter.</summary>
		internal static void Call (Component c, string message, object value = null)
		{
			MethodInfo m = Find (c.GetType (), message);
			if (m == null)
				return;
			try {
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				// The script's own exception is rethrown and ends the frame here, while Unity logs
				// an exception from a message method and goes on with the other scripts.
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		static MethodInfo Find (Type type, string message)
		{
			string key = type.FullName + "." + message;
			MethodInfo found;
			if (methods.TryGetValue (key, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == message && m.GetParameters ().Length <= 1) {
						found = m;
						break;
					}
			methods [key] = found;
			return found;
		}
	}
}
