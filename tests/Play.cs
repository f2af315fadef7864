using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the stand-in's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the start's level before each test and plays it as the start does, keeping what it prints.
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter printed = new StringWriter();

	protected Play()
	{
		Console.SetOut(printed);
		Host.Reset(Level.Load);
	}

	public void Dispose() { Console.SetOut(console); }

	protected static void Step(int frames, params KeyCode[] keys)
	{
		Host.SetInput(keys, Input.mousePosition);
		for (int i = 0; i < frames; i++) Host.Step();
	}

	protected static void Point(float x, float y) { Host.SetInput(new KeyCode[0], new Vector3(x, y, 0)); Host.Step(); }

	protected static void Click(float x, float y)
	{
		Point(x, y);
		Step(1, KeyCode.Mouse0);
		Step(1);
	}

	// From the menu through the intro into play.
	protected static void StartGame()
	{
		Point(400, 350);
		Step(1, KeyCode.Return);
		Step(200);
	}

	protected static GameObject Find(string name) { return Host.Scene.Last(o => o.name == name); }

	protected static T Of<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

	protected static PlayerStats Stats { get { return Level.Player.GetComponent<PlayerStats>(); } }
	protected static BoltzMovement Boltz { get { return Level.Player.GetComponent<BoltzMovement>(); } }
	protected static UIStateHandler UI { get { return Level.UIState.GetComponent<UIStateHandler>(); } }

	// The materials that the four health icons show, Health1 first.
	protected static string[] HealthIcons() { return Enumerable.Range(1, 4).Select(i => Of<Renderer>("Health" + i).material.name).ToArray(); }

	protected static void Place(float x, float y = 1)
	{
		Level.Player.transform.position = new Vector3(x, y, 0);
		Level.Player.rigidbody.velocity = Vector3.zero;
	}

	// Boltz, distance to the enemy's left, holds Ctrl for frames and lets go.
	protected static void Bash(float distance, int frames)
	{
		Place(Level.Enemy.transform.position.x - distance);
		Step(frames, KeyCode.LeftControl);
		Step(1);
	}
}
