/*
 * Load builds the whole scene in one pass. Each object is made by Make at an (x, y) on the z = 0
 * plane and usually given a BoxCollider by Box; then its scripts are added and their public fields
 * are pointed at objects built earlier. The order of the steps therefore matters: the rooms must
 * exist before any Button, and UIState before any UI<T> call. Status reads the static fields and
 * Host.Scene to print one line, so it only works after Load has run.
 */
using System.Linq;
using UnityEngine;

// The one level the start plays: every script of src/ wired as a scene would wire it.
// Rooms run along x on one floor whose top is y = 0; the UI stands apart around y = 1000 under its own camera.
// Missing art is a blank placeholder: clips and sounds have only a name and a length, materials only a colour.
public static class Level
{
	/// <summary>
	/// Load sets these and they stay null before it; Status dereferences Player and UIState.
	/// </summary>
	public static GameObject Player, Enemy, UIState, UICamera, DeathFade;

	public static void Load()
	{
		// Boltz: body, model with its animator, and in front of him (+z, until he turns) the attack region within his punch's reach and his fist
		Player = Make("Player", 0, 1, "Player");
		// A Box is centred on its object, so height 2 at y = 1 spans y 0..2 and stands on the
		// floor's top.
		Box(Player, 1, 2);
		Player.AddComponent<Rigidbody>();
		BoltzMovement move = Player.AddComponent<BoltzMovement>();
		move.jumpStrength = 6;
		PlayerStats stats = Player.AddComponent<PlayerStats>();
		// The respawn point starts where Boltz does, at (0, 1); PlayerStats moves him there in
		// LateUpdate once his Health reaches 0.
		stats.respawnPoint = Make("RespawnPoint", 0, 1).transform;
		GameObject explosion = Prefab("Explosion");
		explosion.AddComponent<DeleteMyself>().timeToWait = 1;
		BoltzAttack punch = Player.AddComponent<BoltzAttack>();
		// This one ParticleSystem on the inactive prefab is also handed to the enemy's state, its
		// attack and its head below, so every hit uses the same template.
		punch.explosion = explosion.AddComponent<ParticleSystem>();
		punch.coolDown = 0.5f;
		Player.AddComponent<BoltzTargeting>();
		Player.AddComponent<SpherecastPlayer>();
		GameObject model = Make("Boltz", 0, 1, parent: Player);
		Animator boltz = model.AddComponent<Animator>();
		// The first Transition on an animator makes its from state the start state, so Boltz
		// begins in Idle. Transitions out of one state are tried in the order they were added, so
		// with isPunch and isKnockback both true, Idle goes to Bash.
		Host.Transition(boltz, "Idle", "Bash", "isPunch", true);
		// With no parameter, Bash gives way to IdleCombat after 1 second of animator time in Bash.
		Host.Transition(boltz, "Bash", "IdleCombat", exitTime: 1);
		Host.Transition(boltz, "IdleCombat", "Bash", "isPunch", true);
		Host.Transition(boltz, "IdleCombat", "Idle", "isPunch", false);
		Host.Transition(boltz, "Idle", "KnockbackHold", "isKnockback", true);
		Host.Transition(boltz, "KnockbackHold", "Idle", "isKnockback", false);
		Host.Transition(boltz, "Idle", "Checkpoint", "isCheckPoint", true);
		Host.Transition(boltz, "Checkpoint", "CheckpointStatic", exitTime: 1);
		Host.Transition(boltz, "CheckpointStatic", "Idle", "isCheckPoint", false);
		model.AddComponent<BoltzAnimation>();
		GameObject region = Make("AttackRegion", 0, 1, "PlayerAttackRegion", Player);
		// Make put the region at the player's own position. Setting the world position afterwards
		// gives it a local offset of (0, 0, 1.25), which turns with the player's rotation.
		region.transform.position = new Vector3(0, 1, 1.25f);
		// Size (2.5, 2, 1) centred at z = 1.25 reaches from z 0.75 to 1.75, in front of the body.
		Box(region, 2.5f, 2, true);
		region.AddComponent<BoltzDetect>();
		GameObject fist = Make("Fist", 0, 1, "BoltzPunch", Player);
		fist.transform.position = new Vector3(0, 1, 1.25f);
		Box(fist, 1, 1, true);
		fist.AddComponent<Rigidbody>().isKinematic = true;

		// Centre 60, width 160 and height 1 at y -0.5: the floor spans x -20..140 and its top is
		// at y = 0.
		GameObject floor = Make("Floor", 60, -0.5f, "Floor");
		Box(floor, 160, 1);
		// Width 1 at x -7 puts the wall's inner face at x -6.5, and height 10 runs from the floor
		// up.
		GameObject wall = Make("LeftWall", -7, 5, "Wall");
		Box(wall, 1, 10);

		// Rooms along x; the restart point is where Boltz begins
		move.startRoom = Room("FirstRoom", -10, 20);
		move.EngineRoom = Room("EngineRoom", 20, 40);
		move.stomperRoom = Room("StomperRoom", 40, 55);
		move.PistonRoom = Room("PistonRoom", 55, 70);
		move.VatRoom = Room("VatRoom", 70, 85);
		move.cogsRoom = Room("CogRoom", 85, 105);
		move.diagTredRoom = Room("DiagTredRoom", 105, 120);
		move.HamsterWheelRoom = Room("HamsterWheelRoom", 120, 130);
		move.waterfallRoom = Room("WaterfallRoom", 130, 140);
		// A two-unit trigger around x = 0. Button reads its transform, so the rooms must be
		// assigned before any Button is made.
		move.restartPoint = Room("RestartPoint", -1, 1);

		// First room: sounds by the wall, a coin, a see-through wall, the tutorials and a checkpoint
		GameObject wallSound = Make("WallSound", -6.25f, 1);
		// x -6.25 with width 0.5 spans -6.5..-6, touching the wall's inner face.
		Box(wallSound, 0.5f, 2, true);
		wallSound.AddComponent<AudioSource>();
		wallSound.AddComponent<wallAudioScript>().sound = Sound("WallHit");
		// y 0.25 with height 0.5 spans 0..0.5, lying on the floor.
		GameObject breakingFloor = Make("BreakingFloor", -3, 0.25f);
		Box(breakingFloor, 2, 0.5f, true);
		breakingFloor.AddComponent<AudioSource>();
		breakingFloor.AddComponent<FloorBreakSound>().Sound = Sound("FloorBreak");
		GameObject coin = Make("Coin", 3, 1);
		Box(coin, 0.5f, 0.5f, true);
		coin.AddComponent<CollectableScript>();
		Box(Make("SeeThroughWall", 5, 1, "WallBreaker"), 0.5f, 2, true);
		// Show gives it a renderer, so it is listed under shows. PlayerStats raises isCheckPoint
		// on entering any trigger that has a waypointScript.
		GameObject checkpoint = Make("Checkpoint", 8, 1.5f, "Trigger");
		Box(checkpoint, 1, 3, true);
		Show(checkpoint);
		checkpoint.AddComponent<waypointScript>().player = Player;
		checkpoint.AddComponent<CheckpointGlow>();
		GameObject jumpTutorial = Make("JumpTutorial", 12, 1, "Trigger");
		Box(jumpTutorial, 1, 2, true);
		// tute3 and tute2 are the same flags that the prompts below set for JumpPrompt and
		// AttackPrompt.
		jumpTutorial.AddComponent<UITrigger>().tute3 = true;
		GameObject attackTutorial = Make("AttackTutorial", 18, 1, "Trigger");
		Box(attackTutorial, 1, 2, true);
		attackTutorial.AddComponent<UITrigger>().tute2 = true;

		// The enemy patrols between its waypoints and fights inside its combat area
		GameObject combatArea = Make("CombatArea", 30, 2, "Trigger");
		Box(combatArea, 16, 4, true);
		combatArea.AddComponent<CombatArea>();
		Enemy = Make("Enemy", 30, 1, "Enemy");
		Box(Enemy, 1, 2);
		Enemy.AddComponent<Rigidbody>().mass = 100;
		EnemyState state = Enemy.AddComponent<EnemyState>();
		state.wayPoint1 = Make("EnemyWaypoint1", 27, 1).transform;
		state.wayPoint2 = Make("EnemyWaypoint2", 33, 1).transform;
		state.explosion = punch.explosion;
		Enemy.AddComponent<EnemyMovement>().combatArea = combatArea;
		EnemyAttack attack = Enemy.AddComponent<EnemyAttack>();
		attack.explosion = state.explosion;
		attack.coolDown = 1;
		Enemy.AddComponent<EnemyHealth>();
		// Placed at the enemy's own position, so it follows the enemy with zero offset.
		GameObject enemyModel = Make("EnemyModel", 30, 1, parent: Enemy);
		Box(enemyModel, 1, 2, true);
		Animator enemyAnimator = enemyModel.AddComponent<Animator>();
		// The enemy's animator starts in Idle. Punch gives way to PunchHold after half a second,
		// and PunchHold returns to Idle when isPunch is false.
		Host.Transition(enemyAnimator, "Idle", "Punch", "isPunch", true);
		Host.Transition(enemyAnimator, "Punch", "PunchHold", exitTime: 0.5f);
		Host.Transition(enemyAnimator, "PunchHold", "Idle", "isPunch", false);
		enemyModel.AddComponent<EnemyAnimation>();
		// y 2.25 with height 0.5 spans 2..2.5, directly on top of the body's 0..2.
		GameObject head = Make("EnemyHead", 30, 2.25f, parent: Enemy);
		Box(head, 1, 0.5f, true);
		head.AddComponent<EnemyHeadDamage>().explosion = state.explosion;

		// The stomper falls onto the floor, and its kill zone is lethal in its windows
		GameObject stomper = Make("Stomper", 47, 6);
		Box(stomper, 2, 1);
		stomper.AddComponent<Rigidbody>();
		// Clip returns the Animation. Its wrapMode applies to Stomp because the clip's own state
		// keeps WrapMode.Default, so the 3-second cycle repeats.
		Clip(stomper, "Stomp", 3).wrapMode = WrapMode.Loop;
		stomper.AddComponent<KillPlayerPerFrame>().typeOne = true;
		stomper.AddComponent<room2StomperScript>().Player = Player;
		// Made at the stomper's position and parented to it, so the foot keeps zero offset and
		// moves with the falling stomper.
		GameObject foot = Make("StomperFoot", 47, 6, parent: stomper);
		Box(foot, 2, 1, true);
		foot.AddComponent<Rigidbody>().isKinematic = true;
		foot.AddComponent<AudioSource>();
		Stomper stomp = foot.AddComponent<Stomper>();
		stomp.Dust = Particles("StomperDust");
		stomp.sound = Sound("StomperHit");
		// The kill zone is a separate root object spanning x 43..45 and y 0..2. It does not move
		// with the stomper, and StomperState links it back to the stomper.
		stomp.stomperKill = Make("StomperKillZone", 44, 1);
		Box(stomp.stomperKill, 2, 2, true);
		stomp.stomperKill.AddComponent<StomperState>().stomperState = stomper;

		// The piston pushes by turns; its kill box is down on the floor
		GameObject piston = Make("Piston", 62, 1);
		Box(piston, 1, 2);
		Clip(piston, "PistonCycle", 2);
		PistonMove pistonMove = piston.AddComponent<PistonMove>();
		pistonMove.Player = Player;
		pistonMove.timeToWait = 1;
		pistonMove.force = 0.1f;
		GameObject pistonCollider = Make("Piston_Collider", 60, 1);
		Box(pistonCollider, 1, 2);
		pistonColliderScript push = pistonCollider.AddComponent<pistonColliderScript>();
		push.Parent = piston;
		push.Player = Player;
		// Must be the same string as the clip name given to Clip for the piston, PistonCycle.
		push.animtaionName = "PistonCycle";
		push.pushLeftTime = 1;
		push.leftforce = 0.05f;
		push.rightforce = 0.05f;
		// y 0.5 with height 1 spans 0..1, on the floor.
		GameObject killBox = Make("PistonKillBox", 66, 0.5f);
		Box(killBox, 1, 1, true);
		killBox.AddComponent<Rigidbody>().isKinematic = true;
		killBox.AddComponent<AudioSource>();
		pistonKillBoxScript kill = killBox.AddComponent<pistonKillBoxScript>();
		kill.Dust = Particles("PistonDust");
		kill.sound = Sound("PistonHit");

		// The lava vat pours at its clip time; the lava kill box falls; a bomb
		GameObject vat = Make("LavaVat", 77, 5);
		Clip(vat, "VatPour", 2);
		lavaVatScript pour = vat.AddComponent<lavaVatScript>();
		// Lava is an inactive template, and its Rigidbody is what gets stored. Instantiating a
		// component clones its GameObject and returns the clone's component of that type.
		pour.lavaObject = Prefab("Lava").AddComponent<Rigidbody>();
		pour.lavaObject.gameObject.AddComponent<DeleteMyself>().isLava = true;
		// GetComponent finds the DeleteMyself added on the line before, so both fields land on the
		// same component.
		pour.lavaObject.GetComponent<DeleteMyself>().timeToWait = 2;
		pour.instantiateTime = 1;
		// One unit below the vat's centre at y 5.
		pour.pos = new Vector3(77, 4, 0);
		pour.animtaionName = "VatPour";
		GameObject vatGeo = Make("VatGeo", 77, 6);
		Clip(vatGeo, "VatTilt", 2);
		vatGeo.AddComponent<lavaVatGeoScript>();
		Make("LavaKillBox", 80, 10).AddComponent<LavaKillBoxScript>().fallSpeed = 0.5f;
		GameObject bomb = Make("Bomb", 82, 1);
		Box(bomb, 1, 2, true);
		Clip(bomb, "BombTick", 1);
		bomb.AddComponent<BombDeath>();

		// Engine room: crates ride to the destroyer above Boltz's reach, the cog turns, the belt scrolls under a breakable wall
		GameObject crate = Prefab("Crate");
		Box(crate, 1, 1);
		crate.AddComponent<Rigidbody>().isKinematic = true;
		WaypointLerp ride = crate.AddComponent<WaypointLerp>();
		// The crate rides from x 92 to x 100 at height 8; the Destroyer made below sits on the
		// second waypoint.
		ride.waypoints = new[] { Make("CrateWaypoint1", 92, 8), Make("CrateWaypoint2", 100, 8) };
		ride.length = 2;
		Make("CrateSpawner", 88, 8).AddComponent<crateSpawnerScript>().CrateObject = crate.GetComponent<Rigidbody>();
		Box(Make("Destroyer", 100, 8, "Destroyer"), 1, 1, true);
		GameObject cog = Make("Cog", 90, 6);
		AnimationController turn = cog.AddComponent<AnimationController>();
		// Clip returns the Animation, and animationName is given its AnimationClip object, not a
		// string.
		turn.animationName = Clip(cog, "CogSpin", 2).clip;
		turn.animationSpeed = 0.5f;
		GameObject belt = Make("Belt", 96, 0);
		Show(belt).material.mainTexture = new Texture();
		UVWrapper scroll = belt.AddComponent<UVWrapper>();
		scroll.speed = 0.5f;
		scroll.SwitchAxis = true;
		scroll.StartScrolling = true;
		// A solid, Floor-tagged box spanning x 93..99 with its top at y 0, level with the main
		// floor it overlaps.
		Box(Make("Belt_Collider", 96, -0.5f, "Floor"), 6, 1);
		GameObject cover = Make("WallCover", 95, 1);
		Show(cover);
		// Both pieces are children of the shattered wall, so activating or deactivating it covers
		// them. Each is 0.5 square, resting on the floor (y 0..0.5) at x 95.5 and 96.5.
		GameObject shattered = Make("ShatteredWall", 96, 0);
		foreach (float x in new[] { 95.5f, 96.5f })
		{
			GameObject piece = Make("WallPiece", x, 0.25f, parent: shattered);
			Box(piece, 0.5f, 0.5f);
			piece.AddComponent<Rigidbody>();
			Show(piece);
			piece.AddComponent<WallCollision>();
		}
		// Spans x 93.5..94.5, just left of the wall cover at 95.
		GameObject breakTrigger = Make("BreakTrigger", 94, 1);
		Box(breakTrigger, 1, 2, true);
		WallBreak wallBreak = breakTrigger.AddComponent<WallBreak>();
		wallBreak.ShatteredWall = shattered;
		wallBreak.WallCover = cover;
		wallBreak.BreakingWall = Particles("WallDust");
		// Spans x 106..114 and y 0..2, inside DiagTredRoom (105..120).
		GameObject slope = Make("Slope", 110, 1, "DiagFloor");
		Box(slope, 8, 2, true);
		GameObject pushBlock = Make("PushBlock", 119, 1);
		Box(pushBlock, 1, 2);
		pushBlock.AddComponent<PlayerPushBack>();

		// The UI under its own camera: menu, intro, HUD, tutorials, pause and the death fade
		UIState = Make("UIState", 0, 1000);
		UIStateHandler handler = UIState.AddComponent<UIStateHandler>();
		handler.introTimeToWait = 3;
		UICamera = Make("UICamera", 0, 1000);
		// Make fixes z at 0, so the camera's z is set here to put it in front of the UI plane for
		// a camera looking along +z.
		UICamera.transform.position = new Vector3(0, 1000, -10);
		UICamera.AddComponent<Camera>();
		UICamera.AddComponent<ButtonControl>().UICamera = UICamera.GetComponent<Camera>();
		MenuRayCheck rayCheck = UIState.AddComponent<MenuRayCheck>();
		rayCheck.UIState = UIState;
		rayCheck.UICamera = UICamera.GetComponent<Camera>();
		// These are 200 by 40 solid boxes: Start spans x -100..100 and y 1030..1070, and Quit is
		// the same 100 lower. Each pointer sits 20 units left of its box.
		Box(Make("Start", 0, 1050, "menu1"), 200, 40);
		Box(Make("Quit", 0, 950, "menu2"), 200, 40);
		UI<UIPointer>("StartPointer", -120, 1050).menu1 = true;
		UI<UIPointer>("QuitPointer", -120, 950).menu2 = true;
		UI<LogoDisplay>("Logo", 0, 1150);
		GameObject intro = Make("Intro", 0, 1100);
		// With playAutomatically false, Begin does not play the intro clip when the object starts.
		Clip(intro, "Intro", 3).playAutomatically = false;
		intro.AddComponent<IntroAnimation>().UIState = UIState;
		GameObject introImage = Make("IntroImage", 0, 1100);
		Show(introImage);
		introImage.AddComponent<IntroFadeIn>().timeToWait = 2;
		GameObject music = Make("Music", 0, 1000);
		music.AddComponent<AudioSource>();
		PlayerSounds sounds = music.AddComponent<PlayerSounds>();
		sounds.Uihandler = UIState;
		// Lengths of 30 seconds, instead of the default 1, keep AudioSource.isPlaying true for 30
		// seconds after each Play.
		sounds.menuMusic = Sound("MenuMusic", 30);
		sounds.gameMusic = Sound("GameMusic", 30);
		GameObject steam = Make("Steam", 50, 8);
		// Not played when it starts; Play has to be called on it.
		steam.AddComponent<ParticleSystem>().playOnAwake = false;
		steam.AddComponent<particleControl>().UIState = UIState;
		UI<UICoinIcon>("CoinIcon", -350, 1250);
		UICoinCount count = UI<UICoinCount>("CoinCount", -320, 1250);
		count.Player = Player;
		count.gameObject.AddComponent<TextMesh>();
		// All four health icons share these three materials.
		Material full = new Material { name = "FullHealth" }, half = new Material { name = "HalfHealth" }, empty = new Material { name = "EmptyHealth" };
		for (int i = 1; i <= 4; i++)
		{
			// Icon i stands at x -350 + 30i, which gives -320, -290, -260 and -230, on the row
			// under the coin count.
			UIHealth icon = UI<UIHealth>("Health" + i, -350 + 30 * i, 1220);
			icon.Player = Player;
			icon.FullHealth = full;
			icon.HalfHealth = half;
			icon.EmptyHealth = empty;
			// Exactly one of the four flags is true for each icon: icon i has Health i.
			icon.Health1 = i == 1;
			icon.Health2 = i == 2;
			icon.Health3 = i == 3;
			icon.Health4 = i == 4;
		}
		string[] prompts = { "MovePrompt", "AttackPrompt", "JumpPrompt" };
		for (int i = 0; i < 3; i++)
		{
			// All three prompts share the position (0, 1200) and the same 14-second wait; index 0,
			// 1 and 2 sets tute1, tute2 and tute3.
			UIFadeIn prompt = UI<UIFadeIn>(prompts[i], 0, 1200);
			prompt.player = Player;
			prompt.timeToWait = 14;
			prompt.tute1 = i == 0;
			prompt.tute2 = i == 1;
			prompt.tute3 = i == 2;
		}
		UI<UIPause>("PauseScreen", 0, 1000);
		// Button needs the restart point, so these calls follow the rooms. Resume, Reset and
		// QuitButton stand in a column at x 250, 50 apart.
		Button(-350, 1270, "MenuButton").menu = true;
		Button(250, 1050, "Resume").resume = true;
		Button(250, 1000, "Reset").reset = true;
		Button(250, 950, "QuitButton").quit = true;
		GameObject mainCamera = Make("MainCamera", 0, 3);
		mainCamera.AddComponent<Camera>();
		// The chained assignment makes DeathFade, keeps it in the static field and hands it to
		// DeadRender as Death, all in one step.
		UI<DeadRender>("DeadScreen", 0, 1000).Death = DeathFade = Make("DeathFade", 0, 1000);
		// Alpha 0 keeps the fade out of Status's shows until its colour's alpha rises above 0.
		Show(DeathFade).material.color = new Color(0, 0, 0, 0);
		FadeDeath fade = DeathFade.AddComponent<FadeDeath>();
		fade.Player = Player;
		fade.Cam = mainCamera;
		fade.UIState = UIState;
		fade.timeToWait = 1;
		// Set last, once UIState and DeathFade exist.
		move.UIState = UIState;
		move.Death = DeathFade;
	}

	// One line a step: time, the UI's mode, Boltz, each enemy, and what shows (an enabled renderer that is not fully transparent)
	public static string Status()
	{
		UIStateHandler ui = UIState.GetComponent<UIStateHandler>();
		// The flags are tested in this order, so pause wins over play: with isPause and isStart
		// both true it prints paused, and with all four false it prints menu.
		string mode = ui.isPause ? "paused" : ui.isStart ? "play" : ui.isIntro ? "intro" : "menu";
		PlayerStats stats = Player.GetComponent<PlayerStats>();
		// Lists every scene object with an EnemyHealth, as its name and its current health.
		string enemies = string.Join(" ", Host.Scene.Select(o => o.GetComponent<EnemyHealth>()).Where(h => h != null).Select(h => h.name + " " + h.curHealth));
		// Inactive objects, disabled renderers and colours with alpha 0 are left out.
		string shows = string.Join(" ", Host.Scene.Select(o => o.GetComponent<Renderer>()).Where(r => r != null && r.gameObject.activeInHierarchy && r.enabled && r.material.color.a > 0).Select(r => r.name));
		// Time is printed with two decimals; for example, 1.5 s prints as 1.50s.
		return string.Format("{0:0.00}s {1} | Boltz {2} Health {3} coins {4} | {5} | shows {6}", Time.time, mode, Player.transform.position, stats.Health, stats.coinCount, enemies, shows);
	}

	/// <summary>
	/// z is always 0. The parent is set after the position, and the parent setter keeps the world
	/// position, so x and y are world coordinates for children too.
	/// </summary>
	static GameObject Make(string name, float x, float y, string tag = "Untagged", GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, y, 0);
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>
	/// The box stays centred on the object and is one unit deep along z.
	/// </summary>
	static BoxCollider Box(GameObject o, float width, float height, bool trigger = false)
	{
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, 1);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// A 10-unit-high trigger from the floor up; for example, FirstRoom (-10, 20) is centred at x 5
	/// and is 30 wide.
	/// </summary>
	static GameObject Room(string name, float from, float to)
	{
		GameObject room = Make(name, (from + to) / 2, 5, "Trigger");
		Box(room, to - from, 10, true);
		return room;
	}

	/// <summary>
	/// Each renderer gets a new material named after the object, white and fully opaque, so the
	/// object counts as shown in Status.
	/// </summary>
	static Renderer Show(GameObject o)
	{
		Renderer r = o.AddComponent<Renderer>();
		r.material = new Material { name = o.name };
		return r;
	}

	static T UI<T>(string name, float x, float y) where T : MonoBehaviour, new()
	{
		GameObject o = Make(name, x, y);
		Show(o);
		T script = o.AddComponent<T>();
		// T must declare a public instance field named UIState; otherwise GetField returns null
		// and SetValue throws.
		typeof(T).GetField("UIState").SetValue(script, UIState);
		return script;
	}

	static Button Button(float x, float y, string name)
	{
		Button button = UI<Button>(name, x, y);
		Box(button.gameObject, 80, 40);
		button.gameObject.tag = "Button";
		button.player = Player;
		// Reads restartPoint through the player's BoltzMovement, which Load sets before the
		// buttons are made.
		button.restartPoint = Player.GetComponent<BoltzMovement>().restartPoint.transform;
		return button;
	}

	static Animation Clip(GameObject o, string name, float length)
	{
		Animation a = o.AddComponent<Animation>();
		// AddClip registers a state under the same name, so animation[name] finds it and Play of
		// this clip does not add it again.
		a.clip = new AnimationClip { name = name, length = length };
		a.AddClip(a.clip, name);
		return a;
	}

	static AudioClip Sound(string name, float length = 1) { return new AudioClip { name = name, length = length }; }

	/// <summary>
	/// Made at the origin; with playOnAwake false it waits for a script to call Play.
	/// </summary>
	static ParticleSystem Particles(string name)
	{
		ParticleSystem p = Make(name, 0, 0).AddComponent<ParticleSystem>();
		p.playOnAwake = false;
		return p;
	}

	// A prefab is kept inactive; Instantiate makes active clones of it
	static GameObject Prefab(string name)
	{
		// y -100 is under the floor; clones get their own position from Instantiate.
		GameObject o = Make(name, 0, -100);
		o.SetActive(false);
		return o;
	}
}
