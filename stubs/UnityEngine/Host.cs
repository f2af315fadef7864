// Stand-in for the engine's player loop: the scene, one frame, the input for the next frame, LoadLevel and Quit.
// This is the only part that is not the engine's own API; the start and the tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static bool loadPending;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static Action loader;

		public static bool QuitCalled { get; internal set; }
		public static IReadOnlyList<GameObject> Scene { get { return scene; } }

		// Clears the scene, time and input, and loads the level with the loader that LoadLevel will use.
		public static void Reset(Action levelLoader)
		{
			loader = levelLoader;
			QuitCalled = false;
			Time.time = 0;
			Time.timeScale = 1;
			Input.held.Clear();
			Input.heldBefore.Clear();
			Input.mousePosition = Vector3.zero;
			Load();
		}

		static void Load()
		{
			foreach (GameObject o in scene) Mark(o);
			scene.Clear();
			Physics.contacts.Clear();
			destroyQueue.Clear();
			loadPending = false;
			loader();
		}

		// A transition of an Animator whose controller asset is missing: when the bool parameter has the value,
		// or with no parameter, once the state's time passes exitTime. The first state named is where it begins.
		public static void Transition(Animator animator, string from, string to, string parameter = null, bool value = true, float exitTime = 0)
		{
			if (animator.state == null) animator.state = from;
			animator.transitions.Add(new Animator.Transition { from = from, to = to, parameter = parameter, value = value, exitTime = exitTime });
		}

		// The keys held and the pointer for the next frame.
		public static void SetInput(IEnumerable<KeyCode> keys, Vector3 pointer)
		{
			Input.held = new HashSet<KeyCode>(keys);
			Input.mousePosition = pointer;
		}

		public static void Step()
		{
			float dt = Time.deltaTime;
			foreach (Component c in Components())
				if (!c.started && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) { c.started = true; c.Begin(); }
			SendAll("FixedUpdate");
			Physics.Simulate(dt);
			Physics.Contact();
			SendAll("Update");
			SendAll("LateUpdate");
			dt = Time.deltaTime;
			foreach (Component c in Components()) c.Tick(dt);
			foreach (Object o in destroyQueue.ToList())
			{
				if (o is GameObject g) Mark(g);
				else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			scene.RemoveAll(x => x.destroyed);
			destroyQueue.Clear();
			if (loadPending) Load();
			Time.time += dt;
			Input.heldBefore = new HashSet<KeyCode>(Input.held);
		}

		static void Mark(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			foreach (Transform child in g.transform.children) Mark(child.gameObject);
		}

		static List<Component> Components()
		{
			return scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
		}

		static void SendAll(string message)
		{
			foreach (MonoBehaviour script in Components().OfType<MonoBehaviour>())
				if (script.enabled && script.started && !script.destroyed && script.gameObject.activeInHierarchy) Send(script, message);
		}

		// Calls a message method by name, public or not; an exception is logged and play goes on, as in the engine.
		internal static void Send(MonoBehaviour script, string message, params object[] arguments)
		{
			var key = (script.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try { method.Invoke(script, method.GetParameters().Length == 0 ? null : arguments); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
		}
	}
}
