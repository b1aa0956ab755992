// A stand-in for the Unity engine, not Unity itself: the application, its settings, and Engine, the
// host's side of the player, which boots it, delivers taps, runs frames and loads scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		internal static string[] scenes = new string[0];
		internal static int pending = -1;

		public static int loadedLevel { get; internal set; }

		// The number of scenes in the build list.
		public static int levelCount {
			get { return scenes.Length; }
		}

		// A load takes effect after the current frame.
		public static void LoadLevel (int index)
		{
			Load (index, "" + index);
		}

		public static void LoadLevel (string name)
		{
			Load (Array.IndexOf (scenes, name), name);
		}

		static void Load (int index, string name)
		{
			if (index >= 0 && index < scenes.Length)
				pending = index;
			else
				Console.WriteLine ("Scene " + name + " is not in the build list: nothing loads");
		}

		// There is no browser here: the address is printed.
		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class Engine
	{
		internal static readonly List<GameObject> live = new List<GameObject> ();
		static Action<int> build;

		// Boots the player on a build list and loads scene 0; buildScene makes a loaded scene's objects.
		public static void Start (string[] scenes, Action<int> buildScene)
		{
			Application.scenes = scenes;
			build = buildScene;
			live.Clear ();
			PlayerPrefs.ints.Clear ();
			AudioListener.volume = 1;
			Time.timeScale = 1;
			Application.pending = 0;
			Load ();
		}

		// The next frame delivers a tap at this point of the screen.
		public static void Tap (float x, float y)
		{
			GUI.tapped = true;
			GUI.tapX = x;
			GUI.tapY = y;
		}

		// Runs a frame; where it asked for a load, loads that scene and returns true. As in Unity, OnGUI
		// runs for the tap's event, then again to repaint, and the GUI keeps what the repaint drew.
		public static bool Frame ()
		{
			MonoBehaviour fresh;
			while ((fresh = Behaviours ().Find (b => !b.started)) != null) {
				fresh.started = true;
				Call (fresh, "Start");
			}
			foreach (MonoBehaviour behaviour in Behaviours ())
				Call (behaviour, "Update");
			for (int pass = 0; pass < 2; pass++) {
				GUI.drawn.Clear ();
				foreach (MonoBehaviour behaviour in Behaviours ())
					Call (behaviour, "OnGUI");
				GUI.tapped = false;
			}
			return Load ();
		}

		static bool Load ()
		{
			if (Application.pending < 0)
				return false;
			live.RemoveAll (o => !o.kept);
			Application.loadedLevel = Application.pending;
			Application.pending = -1;
			build (Application.loadedLevel);
			return true;
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return live.SelectMany (o => o.behaviours).ToList ();
		}

		static void Call (MonoBehaviour behaviour, string method)
		{
			MethodInfo found = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null)
				found.Invoke (behaviour, null);
		}
	}

	public static class PlayerPrefs
	{
		// Kept in memory while the program runs.
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Random
	{
		// The upper bound is never returned.
		public static int Range (int min, int max)
		{
			return System.Random.Shared.Next (min, max);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public struct Vector3
	{
		public static Vector3 zero {
			get { return new Vector3 (); }
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity {
			get { return new Quaternion (); }
		}
	}
}
