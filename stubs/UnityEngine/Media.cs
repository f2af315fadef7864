// Stand-in for the engine: nothing is drawn or heard; sound, particles and rendering keep state and print a line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextureWrapMode { Repeat }

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		AudioClip current;
		float playedFor;

		public bool isPlaying { get; private set; }
		public AudioClip clip
		{
			get { return current; }
			set { if (value != current) isPlaying = false; current = value; }
		}

		public void Play() { Console.WriteLine("sound " + current.name); playedFor = 0; isPlaying = true; }
		public void PlayOneShot(AudioClip sound) { Console.WriteLine("sound " + sound.name); }

		internal override void Tick(float deltaTime)
		{
			playedFor += deltaTime;
			if (isPlaying && playedFor >= current.length) isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public bool playOnAwake = true;
		public bool isPlaying { get; private set; }

		public void Play() { Console.WriteLine("particles " + name); isPlaying = true; }
		public void Stop() { isPlaying = false; }

		internal override void Copied() { isPlaying = false; }
		internal override void Begin() { if (playOnAwake) Play(); }
	}

	public class Texture : Object
	{
		public TextureWrapMode wrapMode;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { return floats.TryGetValue(property, out float value) ? value : 0; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
		public Material[] sharedMaterials { get { return materials; } }
		public Material material
		{
			// Returns the stored material itself, the same object sharedMaterials holds, while
			// Unity gives each renderer its own copy on first access.
			get { return materials[0]; }
			set { if (materials.Length == 0) materials = new Material[1]; materials[0] = value; }
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Camera : Behaviour
	{
		// Orthographic, one world unit to a screen pixel, looking along +z.
		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 p = transform.position;
			// The camera's rotation is ignored here, whereas Unity turns the ray with the camera.
			return new Ray(new Vector3(p.x + point.x - Screen.width / 2f, p.y + point.y - Screen.height / 2f, p.z), new Vector3(0, 0, 1));
		}
	}
}
