// Stand-in for the Unity engine's static services (not Unity): time, saved preferences, scene
// loading, input, screen, log, render settings, listener volume and immediate-mode GUI. What a
// player or device would give (touches, tilt, typed text, clicks) is set by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>0 pauses the game from the next frame on: no game time passes and no invoke fires;
		/// invokes already due in the frame that sets it still run.</summary>
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	/// <summary>Kept in memory for the run; an int and a float stored under one key are apart, so
	/// GetFloat of an int key gives the default.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object v;
			return prefs.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			object v;
			return prefs.TryGetValue (key, out v) && v is float ? (float)v : defaultValue;
		}

		public static void SetInt (string key, int value) { prefs [key] = value; }

		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Application
	{
		internal static string loading;
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The scene changes at the end of the frame: every object not kept by
		/// DontDestroyOnLoad goes, and the host builds the new scene's objects.</summary>
		public static void LoadLevel (string name) { loading = name; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches [index]; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static float ambientIntensity = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>Nothing is drawn: a text field gives back what the host typed, and a button is
	/// true once when the host clicked its label.</summary>
	public static class GUILayout
	{
		public static string typed;
		public static string clicked;

		public static void Space (float pixels) { }

		public static void Label (string text) { }

		public static string TextField (string text) { return typed ?? text; }

		public static bool Button (string text)
		{
			if (clicked != text)
				return false;
			clicked = null;
			return true;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Only for the scripts' using directive: they load scenes through Application.</summary>
	public static class SceneManager { }
}
