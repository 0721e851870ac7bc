// A plain stand-in for the Unity engine, which can't run here: input, screen, time, saved values and the log.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host sets the touches of the next frame (Host.Touch).
	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Screen
	{
		public static int width = 960, height = 540;
	}

	public static class Application
	{
		public static bool isEditor;
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	// Saved values, in memory.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
