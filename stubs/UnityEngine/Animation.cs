// Stand-in for the engine: clips have no keys (the art is missing), so legacy animation and the Animator only keep time and state.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default, Once, Loop }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		internal bool playing;
		public float time;
		public float speed = 1;
		public float length;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationClip clip;
		public WrapMode wrapMode;
		public bool playAutomatically = true;

		public void AddClip(AnimationClip added, string newName) { states[newName] = new AnimationState { length = added.length }; }
		public AnimationState this[string stateName] { get { return states.TryGetValue(stateName, out AnimationState s) ? s : null; } }
		public bool isPlaying { get { return states.Values.Any(s => s.playing); } }

		// Plays its clip from time 0; a clip already playing goes on.
		public void Play()
		{
			if (this[clip.name] == null) AddClip(clip, clip.name);
			AnimationState state = this[clip.name];
			if (!state.playing) state.time = 0;
			state.playing = true;
		}

		internal override void Copied() { states = states.ToDictionary(p => p.Key, p => new AnimationState { time = p.Value.time, speed = p.Value.speed, length = p.Value.length, wrapMode = p.Value.wrapMode }); }
		internal override void Begin() { if (playAutomatically && clip != null) Play(); }

		internal override void Tick(float deltaTime)
		{
			foreach (AnimationState state in states.Values.Where(s => s.playing))
			{
				state.time += deltaTime * state.speed;
				if (state.time < state.length) continue;
				if ((state.wrapMode == WrapMode.Default ? wrapMode : state.wrapMode) == WrapMode.Loop) state.time -= state.length;
				else { state.playing = false; state.time = 0; }
			}
		}
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) { return state != null && (name == state || name == "Base Layer." + state); }
	}

	public class Animator : Behaviour
	{
		// The controller asset is missing: the host hands in the states and the transitions between them.
		internal class Transition { public string from, to, parameter; public bool value; public float exitTime; }
		internal List<Transition> transitions = new List<Transition>();
		internal string state;
		internal float stateTime;
		Dictionary<string, object> parameters = new Dictionary<string, object>();

		public float speed = 1;
		/// <summary>
		/// Always 1 here, whereas Unity reports the number of layers in the controller.
		/// </summary>
		public int layerCount { get { return 1; } }

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) ? (float)v : 0; }
		/// <summary>
		/// Ignored here, whereas Unity sets the layer's blend weight.
		/// </summary>
		public void SetLayerWeight(int layer, float weight) { }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = state }; }
		/// <summary>
		/// Uses string.GetHashCode, which gives other values than Unity's hash and on .NET Core may
		/// differ between runs.
		/// </summary>
		public static int StringToHash(string name) { return name.GetHashCode(); }

		internal override void Copied() { parameters = new Dictionary<string, object>(parameters); }

		// Time moves on, then the first transition out of the state whose condition holds is taken.
		internal override void Tick(float deltaTime)
		{
			stateTime += deltaTime * speed;
			foreach (Transition t in transitions.Where(t => t.from == state))
			{
				object v = null;
				if (t.parameter != null) parameters.TryGetValue(t.parameter, out v);
				bool holds = t.parameter == null ? stateTime >= t.exitTime : (v as bool? ?? false) == t.value;
				if (!holds) continue;
				state = t.to;
				stateTime = 0;
				break;
			}
		}
	}
}
