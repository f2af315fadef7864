/*
 * Checks single rules behind the player's moves by placing the player, pressing keys for counted
 * frames and reading flags, velocities and health. Most tests enter play with StartGame first; the
 * health and targeting tests run straight on the freshly loaded level.
 */
using UnityEngine;
using Xunit;

// The rules that Boltz's moves rest on: health, jumping, walls and triggers, punching and targeting.
public class PlayerRulesTest : Play
{
	[Fact]
	public void HealthStaysWithinZeroAndHundred()
	{
		// From full health, taking 150 stops at 0 and adding 250 stops at 100, so health is
		// clamped at both ends.
		Stats.AdjustCurrentHealth(-150);
		Assert.Equal(0, Stats.Health);
		Stats.AdjustCurrentHealth(250);
		Assert.Equal(100, Stats.Health);
	}

	[Fact]
	public void JumpsOnlyFromTheGround()
	{
		StartGame();
		Place(0, 4);
		Step(1, KeyCode.Space);
		Assert.False(Boltz.isJump);
		Assert.True(Level.Player.rigidbody.velocity.y < 0);
		Step(60);
		Step(1, KeyCode.Space);
		Step(5);
		float rising = Level.Player.rigidbody.velocity.y;
		// A second press while rising adds nothing; the stub's gravity lowers velocity.y every
		// frame, so velocity.y ends below the value read a frame earlier.
		Step(1, KeyCode.Space);
		Assert.True(Level.Player.rigidbody.velocity.y < rising);
	}

	[Fact]
	public void WallJumpsAwayFromTheWall()
	{
		StartGame();
		Step(80, KeyCode.LeftArrow);
		Assert.InRange(Level.Player.transform.position.x, -5.6f, -5.4f);
		Step(1, KeyCode.Space);
		Step(5, KeyCode.LeftArrow);
		Assert.True(Boltz.isCollide);
		// Space while the player is against the wall starts a wall jump that pushes right, away
		// from the wall; the flag clears again within 200 frames.
		Step(1, KeyCode.Space);
		Assert.True(Boltz.wallJump);
		Assert.True(Level.Player.rigidbody.velocity.x > 0);
		Step(20);
		Assert.True(Level.Player.transform.position.x > -5);
		Step(200);
		Assert.False(Boltz.wallJump);
	}

	[Fact]
	public void TriggersSetTheirFlags()
	{
		StartGame();
		GameObject seeThrough = Find("SeeThroughWall");
		Place(5);
		Step(1);
		Assert.True(seeThrough == null);
		Place(30);
		Step(1);
		Assert.False(Boltz.InFirstRoom);
		Assert.True(Boltz.InEngineRoom);
		Place(125);
		Step(1);
		Assert.True(Boltz.InHamsterWheelRoom);
		Place(135);
		Step(1);
		Assert.False(Boltz.InHamsterWheelRoom);
		Assert.True(Boltz.InWaterFallRoom);
		Place(97);
		Step(30, KeyCode.RightArrow);
		Assert.True(Level.Player.transform.position.x > 99);
		Place(110);
		Step(30);
		Assert.True(Boltz.isDiag);
		Assert.True(Level.Player.transform.position.x < 109.5f);
		Place(59.2f);
		Step(2);
		Assert.True(Boltz.isKnockback);
		Place(50);
		Step(1);
		Assert.False(Boltz.isKnockback);
		Place(-6);
		Level.Player.rigidbody.velocity = new Vector3(-3, 0, 0);
		Step(1);
		Assert.Equal(0, Level.Player.rigidbody.velocity.x);
	}

	[Fact]
	public void PunchHurtsOnlyAfterTheLongBashWithinReachFacingTheEnemy()
	{
		StartGame();
		EnemyHealth health = Level.Enemy.GetComponent<EnemyHealth>();
		Level.Enemy.GetComponent<EnemyAttack>().enabled = false;
		Step(20, KeyCode.LeftArrow);
		Bash(2, 20);
		Assert.Equal(100, health.curHealth);
		Assert.DoesNotContain("Punch I", printed.ToString());
		Step(60);
		Step(20, KeyCode.RightArrow);
		Bash(2, 5);
		Assert.Equal(100, health.curHealth);
		Assert.Contains("Punch I", printed.ToString());
		Step(60);
		Bash(5, 20);
		Assert.Equal(100, health.curHealth);
		Assert.False(Level.Player.GetComponent<BoltzAttack>().hittingTarget);
		Step(60);
		Bash(2, 20);
		Assert.Equal(50, health.curHealth);
	}

	[Fact]
	public void TargetsTheNearestEnemy()
	{
		// One frame after a copy of the enemy appears at x 10, both enemies are targets and the
		// copy is chosen; moving the original to x -3 makes the original the target.
		GameObject near = (GameObject)Object.Instantiate(Level.Enemy, new Vector3(10, 1, 0), Quaternion.identity);
		Step(1);
		Assert.Equal(2, Level.Player.GetComponent<BoltzTargeting>().targets.Count);
		Assert.Same(near, Level.Player.GetComponent<BoltzAttack>().target);
		Level.Enemy.transform.position = new Vector3(-3, 1, 0);
		Step(1);
		Assert.Same(Level.Enemy, Level.Player.GetComponent<BoltzAttack>().target);
	}
}
