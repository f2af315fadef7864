/*
 * xUnit tests that drive the game a frame at a time through the base class's helpers. Each test
 * starts a level, moves the player with Place, advances frames with Step, and then checks enemy
 * states, player health, UI flags, renderers and objects in the scene. Several tests set a
 * component's fields directly so the game logic is fed exact inputs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the enemy, the UI and the machinery rest on.
public class WorldRulesTest : Play
{
	/// <summary>
	/// Places the player `distance` units to the enemy's left on x and runs one frame. The enemy's
	/// state is read only after that frame.
	/// </summary>
	EnemyState.enemyState EnemyAt(float distance)
	{
		Place(Level.Enemy.transform.position.x - distance);
		Step(1);
		return Level.Enemy.GetComponent<EnemyState>().currentState;
	}

	[Fact]
	public void EnemyActsByDistanceInsideItsCombatArea()
	{
		StartGame();
		Assert.Equal(EnemyState.enemyState.patrol, EnemyAt(7));
		Assert.Equal(EnemyState.enemyState.chase, EnemyAt(4));
		Assert.Equal(EnemyState.enemyState.attack, EnemyAt(1.6f));
		Assert.Equal(EnemyState.enemyState.attack, EnemyAt(1));
		// Leaving attack range for 4 and coming straight back to 1 is expected to give chase, not
		// attack.
		Assert.Equal(EnemyState.enemyState.chase, EnemyAt(4));
		Assert.Equal(EnemyState.enemyState.chase, EnemyAt(1));
		// With the combat area moved far below, the enemy is expected to stay in patrol at any
		// distance.
		Find("CombatArea").transform.position = new Vector3(0, -50, 0);
		Step(1);
		Assert.Equal(EnemyState.enemyState.patrol, EnemyAt(7));
		Assert.Equal(EnemyState.enemyState.patrol, EnemyAt(4));
		Assert.NotEqual(EnemyState.enemyState.attack, EnemyAt(1.6f));
	}

	[Fact]
	public void EnemyHitsOnceEachCoolDown()
	{
		StartGame();
		EnemyAt(1.6f);
		Step(70);
		// Health starts at 100 (see the check after StartGame below), so 50 means exactly one hit
		// in 70 frames.
		Assert.Equal(50, Stats.Health);
		Place(Level.Enemy.transform.position.x - 1.6f);
		// Thirty more frames in range must not land a second hit.
		Step(30);
		Assert.Equal(50, Stats.Health);
	}

	[Fact]
	public void StomperKillsOnlyInItsWindows()
	{
		KillPlayerPerFrame stomper = Of<KillPlayerPerFrame>("Stomper");
		// Each time in turn, one frame on, gives the matching isKill.
		void Kills(float[] times, bool[] kills)
		{
			for (int i = 0; i < times.Length; i++)
			{
				// Sets the time directly, so each frame checks one exact point in the cycle.
				stomper.time = times[i];
				Step(1);
				Assert.Equal(kills[i], stomper.isKill);
			}
		}
		Step(1);
		Kills(new[] { 1.2f, 2.46f, 1.0f }, new[] { true, false, false });
		stomper.typeOne = false;
		stomper.typeTwo = true;
		// With typeTwo on, 1.5, 2.15 and 2.2 fall inside kill windows, while 2.05, 2.5 and 3.2
		// fall outside them.
		Kills(new[] { 1.5f, 2.05f, 2.2f, 2.15f, 2.5f, 3.2f }, new[] { true, false, true, true, false, false });
		// After the step at 3.2, the stomper's time is expected to be back at 0.
		Assert.Equal(0, stomper.time);
		StartGame();
		stomper.isKill = false;
		stomper.time = 0;
		Place(44);
		Step(1);
		Assert.Equal(100, Stats.Health);
		Place(40);
		stomper.time = 1.5f;
		Step(1);
		Place(44);
		Step(1);
		// A player x of 0 is expected after standing at 44 once the stomper has been primed at
		// 1.5.
		Assert.Equal(0, Level.Player.transform.position.x);
	}

	[Fact]
	public void PistonKillBoxKillsOnlyWhileDown()
	{
		StartGame();
		Find("PistonKillBox").transform.position = new Vector3(66, 3, 0);
		Step(1);
		Place(66, 3);
		// Kinematic keeps physics from moving the player, so x still being 66 shows the kill box
		// did not act on the player.
		Level.Player.rigidbody.isKinematic = true;
		Step(3);
		Assert.Equal(66, Level.Player.transform.position.x);
	}

	[Fact]
	public void PauseButtonsWorkOnlyWhenTheyShould()
	{
		StartGame();
		Assert.False(Of<Renderer>("Reset").enabled);
		// These two clicks are not expected to quit or replace the player while the game is
		// unpaused.
		Click(650, 300);
		Click(650, 250);
		Assert.False(Host.QuitCalled);
		Assert.True(Level.Player == Find("Player"));
		// The same spot toggles pause on and then off, and the Reset renderer is shown only while
		// paused.
		Click(50, 570);
		Assert.True(UI.isPause);
		Assert.True(Of<Renderer>("Reset").enabled);
		Click(50, 570);
		Assert.False(UI.isPause);
	}

	[Fact]
	public void MenuClickOnStartBeginsTheIntro()
	{
		Point(400, 350);
		Click(400, 350);
		Assert.True(UI.isIntro);
		Assert.False(Host.QuitCalled);
	}

	[Fact]
	public void HealthIconsTakeTheLowerMaterialOnABoundary()
	{
		StartGame();
		float[] healths = { 87.5f, 75, 12.5f, 0 };
		// The rows fit 25 health per icon. At 87.5 the fourth icon is half full, but at 75,
		// exactly on its edge, it is empty.
		string[][] icons =
		{
			new[] { "FullHealth", "FullHealth", "FullHealth", "HalfHealth" },
			new[] { "FullHealth", "FullHealth", "FullHealth", "EmptyHealth" },
			new[] { "HalfHealth", "EmptyHealth", "EmptyHealth", "EmptyHealth" },
			new[] { "EmptyHealth", "EmptyHealth", "EmptyHealth", "EmptyHealth" },
		};
		Of<FadeDeath>("DeathFade").enabled = false;
		Level.Player.GetComponent<PlayerStats>().enabled = false;
		for (int h = 0; h < healths.Length; h++)
		{
			Stats.Health = healths[h];
			Step(1);
			Assert.Equal(icons[h], HealthIcons());
		}
	}

	[Fact]
	public void DeathFadeHoldsThenClears()
	{
		StartGame();
		FadeDeath fade = Of<FadeDeath>("DeathFade");
		Stats.Health = 0;
		// After 30 frames at zero health the fade is fully opaque, and the dead screen is not
		// shown yet.
		Step(30);
		Assert.True(fade.fadeSwitch);
		Assert.Equal(1, fade.GetComponent<Renderer>().material.color.a);
		Assert.False(Of<Renderer>("DeadScreen").enabled);
		Step(40);
		Assert.False(fade.fadeSwitch);
		Assert.True(fade.stillDead);
		Step(20);
		Assert.False(fade.stillDead);
		Assert.True(Of<Renderer>("DeadScreen").enabled);
	}

	[Fact]
	public void MachineryComesAndGoes()
	{
		StartGame();
		GameObject crate = Find("Crate(Clone)");
		Step(240);
		Assert.True(crate == null);
		// The first crate is gone after 240 frames, and exactly one new crate has taken its place.
		Assert.Equal(1, Host.Scene.Count(o => o.name == "Crate(Clone)"));
		Assert.True(Host.Scene.Count(o => o.name == "Lava(Clone)") <= 2);
		Place(94);
		Step(1);
		GameObject piece = Find("WallPiece");
		Assert.False(Find("BreakTrigger").activeSelf);
		Step(80);
		Assert.Equal(RigidbodyConstraints.FreezeAll, piece.rigidbody.constraints);
		Step(1200);
		Assert.True(piece == null);
		// The wall dust particles are expected to be printed exactly once, even over 1200 frames.
		Assert.Equal(1, printed.ToString().Split('\n').Count(l => l == "particles WallDust"));
		Place(0);
		Punch();
		// Seventy frames after the punch, its explosion is expected to have left the scene.
		Assert.DoesNotContain(Host.Scene, o => o.name == "Explosion(Clone)");
	}

	[Fact]
	public void MachineryPushesThePlayer()
	{
		StartGame();
		Place(59.2f);
		Step(3);
		Assert.NotEqual(59.2f, Level.Player.transform.position.x);
		Place(62.9f);
		Step(3);
		Assert.NotEqual(0, Level.Player.rigidbody.velocity.x);
		Place(118.2f);
		Step(2);
		// The player starts at 118.2 and is expected to be pushed back to 117.7 or less within two
		// frames.
		Assert.True(Level.Player.transform.position.x <= 117.7f);
		Place(47);
		Step(3);
		Assert.True(Level.Player.transform.position.x > 47);
	}

	void Punch()
	{
		// Holds the right arrow for 20 frames before the bash.
		Step(20, KeyCode.RightArrow);
		Bash(2, 20);
		Assert.Contains(Host.Scene, o => o.name == "Explosion(Clone)");
		Step(70);
	}
}
