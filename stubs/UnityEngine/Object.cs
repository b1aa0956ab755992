// A stand-in for the Unity engine, not Unity itself: objects, scenes' game objects, behaviours and
// resources, with only what the scripts and the host call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool kept;

		// Copies a game object with its behaviours and their fields into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			foreach (MonoBehaviour behaviour in source.behaviours) {
				MonoBehaviour clone = (MonoBehaviour)behaviour.MemberwiseClone ();
				clone.started = false;
				copy.behaviours.Add (clone);
			}
			return copy;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			target.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();

		// With inScene false it is a prefab: an asset outside the scene, only copied from.
		public GameObject (string name, bool inScene = true)
		{
			this.name = name;
			if (inScene)
				Engine.live.Add (this);
		}

		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			T behaviour = new T ();
			behaviours.Add (behaviour);
			return behaviour;
		}

		public static GameObject Find (string name)
		{
			return Engine.live.Find (o => o.name == name);
		}
	}

	public class MonoBehaviour : Object
	{
		internal bool started;
	}

	public static class Resources
	{
		// Finds a file of that name, whatever its extension, in the Resources folder beside the program.
		public static Object Load (string path, Type systemTypeInstance)
		{
			foreach (string file in Directory.GetFiles (Path.Combine (AppContext.BaseDirectory, "Resources"))) {
				if (Path.GetFileNameWithoutExtension (file) == path) {
					Object found = (Object)Activator.CreateInstance (systemTypeInstance);
					found.name = path;
					return found;
				}
			}
			return null;
		}
	}
}
