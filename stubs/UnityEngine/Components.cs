// Stand-in for the Unity engine's built-in components and assets (not Unity): each is plain state
// that the scripts set and read. NavMeshAgent moves its object straight at its destination.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Material (string name) { this.name = name; }
	}

	public class AudioClip : Object { }

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>Every clip started by PlayOneShot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip> ();
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip) { oneShots.Add (clip); }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public void SetInteger (string name, int value) { ints [name] = value; }
		public int GetInteger (string name) { int v; return ints.TryGetValue (name, out v) ? v : 0; }
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool freezeRotation;
	}

	public class Collider : Component { }

	public class Collision
	{
		public Collision (Collider collider) { this.collider = collider; }
		public Collider collider { get; private set; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public float fillAmount = 1;
	}

	public class Button : Component { }
}

namespace UnityEngine.AI
{
	/// <summary>No navigation mesh: the agent heads straight for its destination at speed units a
	/// second, and its path ends there.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public int avoidancePriority = 50;
		public bool autoRepath = true;
		public bool hasPath { get; private set; }
		/// <summary>A new destination's path is found at the agent's next update.</summary>
		public bool pathPending { get; private set; }
		Vector3 destination, end;
		/// <summary>The end of the current path; the agent's own position while it has none.</summary>
		public Vector3 pathEndPosition { get { return hasPath ? end : transform.position; } }

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			pathPending = !hasPath || !target.Equals (end);
			return true;
		}

		void Update ()
		{
			if (pathPending) {
				end = destination;
				hasPath = true;
				pathPending = false;
			}
			Vector3 to = pathEndPosition - transform.position;
			float step = speed * Time.deltaTime;
			if (hasPath)
				transform.position = to.magnitude <= step ? pathEndPosition : transform.position + to.normalized * step;
		}
	}
}
