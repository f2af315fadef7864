/*
 * Plays the level that Play's constructor loads, frame by frame, and checks each of the game's
 * features by what it visibly does. Most tests enter play with StartGame, move the player with
 * Place, and advance with Step, Point and Click. Frame counts stand for time through the stub's
 * deltaTime of timeScale/60, so 60 frames are one second. Results are read from component flags,
 * renderer and animator state, the scene list and the console text kept in printed.
 */
using UnityEngine;
using Xunit;

// One test for each part of the game, played through the start's level.
public class GameplayTest : Play
{
	[Fact]
	public void Menu()
	{
		// Coordinates are on the stub's fixed 800 by 600 screen: y 350 selects the first menu
		// entry and y 250 the second, where a click quits.
		Point(400, 350);
		Assert.True(UI.menuOne);
		Assert.True(Of<Renderer>("StartPointer").enabled);
		Assert.Contains("sound MenuMusic", printed.ToString());
		Point(400, 250);
		Assert.True(UI.menuTwo);
		Assert.False(Of<Renderer>("StartPointer").enabled);
		Assert.True(Of<Renderer>("QuitPointer").enabled);
		Click(400, 250);
		Assert.True(Host.QuitCalled);
	}

	[Fact]
	public void Intro()
	{
		GameObject logo = Find("Logo"), intro = Find("Intro"), image = Find("IntroImage");
		Point(400, 350);
		Step(1, KeyCode.Return);
		Step(1);
		Assert.True(UI.isIntro);
		Assert.True(logo == null);
		Assert.True(intro.animation.isPlaying);
		// 150 frames (two and a half seconds) remove the intro image, and 50 more reach the start
		// state; these are the same 200 frames that StartGame waits after Return.
		Step(150);
		Assert.True(image == null);
		Assert.False(UI.isStart);
		Step(50);
		Assert.True(UI.isStart);
		Assert.True(intro == null);
		Assert.All(new[] { "CoinIcon", "CoinCount", "Health1", "Health2", "Health3", "Health4" }, n => Assert.True(Of<Renderer>(n).enabled));
		Assert.Contains("sound GameMusic", printed.ToString());
		Assert.Contains("particles Steam", printed.ToString());
		Renderer prompt = Of<Renderer>("MovePrompt");
		Step(180);
		Assert.True(prompt.material.color.a > 0.5f);
		Step(500);
		Assert.True(prompt.material.color.a < 0.5f);
	}

	[Fact]
	public void Pause()
	{
		StartGame();
		Step(1, KeyCode.Escape);
		Assert.True(UI.isPause);
		// With timeScale 0 the stub's deltaTime is also 0, so anything scaled by it stands still
		// while paused.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Of<Renderer>("PauseScreen").enabled);
		Assert.True(Of<Renderer>("Resume").enabled);
		Click(650, 350);
		Assert.False(UI.isPause);
		Assert.Equal(1, Time.timeScale);
		Click(50, 570);
		Assert.True(UI.isPause);
		GameObject player = Level.Player;
		// Restart at (650, 300) is checked after the player is moved to x 20: the old player
		// object reads x 0 and compares equal to null, and the start state is left.
		Place(20);
		Click(650, 300);
		Assert.Equal(0, player.transform.position.x);
		Assert.True(player == null);
		Assert.False(Level.UIState.GetComponent<UIStateHandler>().isStart);
		StartGame();
		Step(1, KeyCode.Escape);
		Click(650, 250);
		Assert.True(Host.QuitCalled);
	}

	[Fact]
	public void Moving()
	{
		StartGame();
		// 30 frames are half a second; the player ends at x 2.5 facing right, which is a yaw of 90
		// degrees.
		Step(30, KeyCode.RightArrow);
		Assert.Equal(2.5f, Level.Player.transform.position.x, 2);
		Assert.Equal(90, Level.Player.transform.rotation.eulerAngles.y, 0);
		Assert.True(Boltz.InFirstRoom);
		Step(1, KeyCode.Space);
		Assert.True(Boltz.isJump);
		Step(10);
		Assert.True(Level.Player.transform.position.y > 1.5f);
		// The stub's Simulate puts a body that lands on a top exactly onto it, so after landing y
		// is back to 1 within three decimals.
		Step(100);
		Assert.False(Boltz.isJump);
		Assert.Equal(1, Level.Player.transform.position.y, 3);
	}

	[Fact]
	public void PlayerAnimation()
	{
		StartGame();
		Animator anim = Of<Animator>("Boltz");
		Step(1, KeyCode.RightArrow);
		Assert.Equal(1, anim.GetFloat("Speed"));
		Step(1, KeyCode.Space);
		Step(1);
		Assert.True(anim.GetBool("isJump"));
		Step(100);
		Step(1, KeyCode.LeftControl);
		Step(1, KeyCode.LeftControl);
		Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Bash"));
		Step(60);
		Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Idle"));
		Assert.False(Level.Player.GetComponent<BoltzAttack>().isPunching);
	}

	[Fact]
	public void Punching()
	{
		StartGame();
		GameObject enemy = Level.Enemy;
		Step(20, KeyCode.RightArrow);
		for (int punch = 1; punch <= 2; punch++)
		{
			// Each pass is a long bash from 2 units left of the enemy, then a second of recovery;
			// two hits destroy it and leave no targets.
			Bash(2, 20);
			Assert.True(Level.Player.GetComponent<BoltzAttack>().hittingTarget);
			Step(60);
		}
		Assert.True(enemy == null);
		Assert.Empty(Level.Player.GetComponent<BoltzTargeting>().targets);
		Assert.Contains(Host.Scene, o => o.name == "Explosion(Clone)");
	}

	[Fact]
	public void Enemy()
	{
		// The second waypoint may stand left of the first.
		Find("EnemyWaypoint1").transform.position = new Vector3(33, 1, 0);
		Find("EnemyWaypoint2").transform.position = new Vector3(27, 1, 0);
		StartGame();
		EnemyState state = Level.Enemy.GetComponent<EnemyState>();
		Assert.Equal(EnemyState.enemyState.patrol, state.currentState);
		float x = Level.Enemy.transform.position.x;
		Step(60);
		Assert.True(Level.Enemy.transform.position.x - x > 0.5f);
		// Four units left of the enemy, it chases within two frames and attacks within 90 more;
		// one hit halves the player's health and knocks the player left.
		Place(Level.Enemy.transform.position.x - 4);
		Step(2);
		Assert.Equal(EnemyState.enemyState.chase, state.currentState);
		Step(90);
		Assert.Equal(EnemyState.enemyState.attack, state.currentState);
		Step(60);
		Assert.Equal(50, Stats.Health);
		Assert.True(Level.Player.rigidbody.velocity.x < 0);
	}

	[Fact]
	public void Stomping()
	{
		StartGame();
		Place(Level.Enemy.transform.position.x, 4);
		// The player starts above the enemy already marked as jumping, and within 30 frames of
		// falling the enemy is gone.
		Boltz.isJump = true;
		Step(30);
		Assert.True(Level.Enemy == null);
	}

	[Fact]
	public void Coins()
	{
		StartGame();
		GameObject coin = Find("Coin");
		Step(40, KeyCode.RightArrow);
		Assert.Equal(1, Stats.coinCount);
		Assert.True(coin == null);
		Assert.Equal("1", Of<TextMesh>("CoinCount").text);
	}

	[Fact]
	public void HealthHud()
	{
		StartGame();
		Step(1);
		Assert.All(HealthIcons(), name => Assert.Equal("FullHealth", name));
		// Each of the four icons stands for a quarter of 100 health, so 50 leaves two icons full.
		Stats.Health = 50;
		Step(1);
		Assert.Equal(new[] { "FullHealth", "FullHealth", "EmptyHealth", "EmptyHealth" }, HealthIcons());
	}

	[Fact]
	public void DeathAndRespawn()
	{
		StartGame();
		// At x 82 the death fade starts at once, and the player is back at x 0 with full health;
		// held keys move nothing until the fade ends within 200 frames.
		Place(82);
		Step(1);
		Assert.True(Of<FadeDeath>("DeathFade").stillDead);
		Assert.Equal(0, Level.Player.transform.position.x);
		Assert.Equal(100, Stats.Health);
		Step(30, KeyCode.RightArrow);
		Assert.Equal(0, Level.Player.transform.position.x);
		Step(200);
		Assert.False(Of<FadeDeath>("DeathFade").stillDead);
		Step(10, KeyCode.RightArrow);
		Assert.True(Level.Player.transform.position.x > 0);
		// Once the checkpoint at x 8 has been touched, dying from one enemy hit at 50 health
		// respawns the player at x 8.
		Place(8);
		Step(1);
		Stats.Health = 50;
		Place(Level.Enemy.transform.position.x - 1.6f);
		Step(70);
		Assert.True(Of<FadeDeath>("DeathFade").stillDead);
		Step(200);
		Assert.Equal(8, Level.Player.transform.position.x, 2);
	}

	[Fact]
	public void Checkpoints()
	{
		StartGame();
		Place(7);
		Step(1);
		Assert.True(Stats.isCheckPoint);
		// Held movement is ignored for 30 frames at the checkpoint and works again within 20 more;
		// after that, the respawn point is x 8.
		Step(30, KeyCode.RightArrow);
		Assert.Equal(7, Level.Player.transform.position.x);
		Assert.True(Stats.isCheckPoint);
		Step(20, KeyCode.RightArrow);
		Assert.False(Stats.isCheckPoint);
		Assert.True(Level.Player.transform.position.x > 7);
		Assert.Equal(8, Stats.respawnPoint.position.x);
		Assert.True(Of<CheckpointGlow>("Checkpoint").Glow);
		Step(20);
		Assert.True(Of<Renderer>("Checkpoint").material.GetFloat("_emi_intensity") > 1.4f);
	}

	[Fact]
	public void Tutorials()
	{
		StartGame();
		Place(12);
		Step(1);
		Assert.True(Boltz.jumpTutorial);
		UIFadeIn prompt = Of<UIFadeIn>("JumpPrompt");
		Step(1);
		Assert.True(prompt.isRunning);
		Step(180);
		Assert.True(Of<Renderer>("JumpPrompt").material.color.a > 0.5f);
	}

	[Fact]
	public void Machinery()
	{
		StartGame();
		string log = printed.ToString();
		Assert.Contains("sound StomperHit", log);
		Assert.Contains("particles StomperDust", log);
		Assert.Contains("sound PistonHit", log);
		Assert.Contains(Host.Scene, o => o.name == "Crate(Clone)");
		Assert.Contains(Host.Scene, o => o.name == "Lava(Clone)");
		Assert.Equal(0.5f, Find("Cog").animation["CogSpin"].speed);
		Assert.True(Find("LavaKillBox").transform.position.y < 10);
		Assert.NotEqual(0, Of<Renderer>("Belt").material.mainTextureOffset.x);
		// At x 94 the wall's cover gives way to the loose piece, with dust; from x 66 the player
		// is back at x 0 within two frames.
		Place(94);
		Step(1);
		Assert.True(Find("WallPiece").activeInHierarchy);
		Assert.False(Find("WallCover").activeInHierarchy);
		Assert.Contains("particles WallDust", printed.ToString());
		Place(66);
		Step(2);
		Assert.Equal(0, Level.Player.transform.position.x);
	}

	[Fact]
	public void Sounds()
	{
		StartGame();
		Step(80, KeyCode.LeftArrow);
		Assert.Contains("sound WallHit", printed.ToString());
		Place(-3, 3);
		Boltz.isJump = true;
		Step(40);
		Assert.Contains("sound FloorBreak", printed.ToString());
	}
}
