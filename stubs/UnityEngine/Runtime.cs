// Stand-in for the engine: time, input, screen, application and log, fed by the host's frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Return, Escape, Space, A, D, RightArrow, LeftArrow, RightControl, LeftControl, Mouse0 }

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		/// <summary>
		/// Always timeScale/60, unlike Unity, where deltaTime follows the real length of the last
		/// frame.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();

		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !heldBefore.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !held.Contains(key) && heldBefore.Contains(key); }
		public static bool GetKey(string name) { return GetKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true)); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && GetKeyDown(KeyCode.Mouse0); }
		public static bool GetButtonDown(string button) { return button == "Fire1" && (GetKeyDown(KeyCode.LeftControl) || GetKeyDown(KeyCode.Mouse0)); }

	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	public static class Application
	{
		public static void Quit() { Host.QuitCalled = true; }
		public static void LoadLevel(int index) { Host.loadPending = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 direction) { }
	}
}
