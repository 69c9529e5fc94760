// Stand-in for the Unity engine, which can't run here: only the members the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text = "";
	}
}
