using UnityEngine;

/// <summary>
/// Builds the game's two scenes in code, as the engine's scene loader would: the objects, their
/// scripts and the fields the scenes set.
/// </summary>
public static class Scenes
{
	public static void Load(string name)
	{
		Frame.Clear();
		if (name == "MainScene")
		{
			MainScene();
		}
		else
		{
			MainMenu();
		}
	}

	static GameObject Make(string name, float x, float y, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static void Box(GameObject go, float width, float height)
	{
		go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
	}

	static Rigidbody2D Body(GameObject go)
	{
		Rigidbody2D body = go.AddComponent<Rigidbody2D>();
		body.drag = 5;
		return body;
	}

	static tk2dSprite Sprite(string name, float x, float y)
	{
		return Make(name, x, y).AddComponent<tk2dSprite>();
	}

	static void MainMenu()
	{
		MainMenuController menu = Make("Menu", 0, 0).AddComponent<MainMenuController>();
		menu.splash = Sprite("Splash", 0, 0);
		menu.overlay = Sprite("Overlay", 0, 0);
		menu.logo = Sprite("Logo", 0, 900);
		menu.play = Sprite("Play", 0, -900);
		menu.quit = Sprite("Quit", 0, -1200);
		menu.splashFadeTime = 1;
	}

	static void MainScene()
	{
		GameObject particle = Make("DeathParticle", 0, 0);
		Frame.objects.Remove(particle);
		particle.AddComponent<tk2dSpriteAnimator>().clipLength = 0.5f;
		particle.AddComponent<DestroyParticleAfterEnd>();

		GameController game = Make("GameController", 0, 0).AddComponent<GameController>();

		GameObject knightObject = Make("Knight", 0, 65, Tags.Knight);
		KnightController knight = knightObject.AddComponent<KnightController>();
		knight.mSelected = true;
		knight.deathParticle = particle;
		knight.mSpeed = 2000;
		knight.mTolerance = 500;
		knight.mJumpTime = 0.5f;
		knight.mJumpForce = 200;
		Body(knightObject);
		Box(knightObject, 80, 120);
		knightObject.AddComponent<tk2dSprite>();

		GameObject ghostObject = Make("Ghost", 800, 300, Tags.Ghost);
		GhostController ghost = ghostObject.AddComponent<GhostController>();
		ghost.mSpeed = 8;
		ghost.mAmplitude = 4;
		ghost.mFreq = 0.1f;
		ghostObject.AddComponent<GhostSensor>().ghost = ghost;
		Box(ghostObject, 80, 80);
		ghostObject.AddComponent<tk2dSprite>();

		GameObject igorObject = Make("Igor", 1200, 65, Tags.Igor);
		Igor igor = igorObject.AddComponent<Igor>();
		igor.ghost = ghost;
		igor.ghostGO = ghostObject;
		igor.mCanBeInfested = true;
		igor.mSpeed = 2000;
		igor.mTolerance = 500;
		Body(igorObject);
		Box(igorObject, 80, 120);
		igorObject.AddComponent<tk2dSprite>();
		igorObject.AddComponent<tk2dSpriteAnimator>();

		Make("King", -1000, 65).AddComponent<KingController>();

		foreach (Player player in new Player[] { knight, ghost })
		{
			GameObject arrow = Make(player.gameObject.name + "Arrow", player.transform.position.x, player.transform.position.y + 150);
			arrow.transform.localScale = Vector3.zero;
			arrow.AddComponent<tk2dSprite>();
			arrow.AddComponent<Arrow>().player = player;
		}

		CharacterControllerManager characters = Make("Characters", 0, 0).AddComponent<CharacterControllerManager>();
		characters.knight = knight;
		characters.ghost = ghost;
		characters.igor = igor;

		CharacterFollow follow = Make("Camera", 0, 0).AddComponent<CharacterFollow>();
		follow.characterManager = characters;
		follow.dampTime = 3;

		GameObject floor = Make("Floor", 300, 0, Tags.Floor);
		floor.AddComponent<Floor>();
		Box(floor, 8000, 20);

		GameObject trap = Make("Trap", 900, 65, Tags.Trap);
		trap.AddComponent<Trap>().deathParticle = particle;
		Box(trap, 100, 100);

		GameObject openDoor = Make("Door", -700, 65);
		GameObject closedDoor = Make("ClosedDoor", -300, 65);
		Door door = openDoor.AddComponent<Door>();
		door.mOpenned = true;
		door.mTargetDoor = closedDoor;
		closedDoor.AddComponent<Door>().mTargetDoor = openDoor;
		Box(openDoor, 100, 160);
		Box(closedDoor, 100, 160);

		GameObject bridge = Make("Bridge", 1500, 700, "Bridge");
		ChainObsticle chains = bridge.AddComponent<ChainObsticle>();
		chains.leftChain = Make("LeftChain", 1400, 800).AddComponent<tk2dTiledSprite>();
		chains.rightChain = Make("RightChain", 1600, 800).AddComponent<tk2dTiledSprite>();
		chains.leftChain.dimensions = chains.rightChain.dimensions = new Vector2(20, 200);
		MakeSwitch("Switch", 1500, "Switch", bridge.AddComponent<SwitchTarget>(), false, Tags.Knight, Tags.Igor)
			.AddComponent<tk2dSpriteAnimator>();

		GameObject chandelier = Make("Chandelier", 300, 500, "Chandelier");
		chandelier.AddComponent<ChandelierScript>();
		chandelier.AddComponent<Rigidbody2D>().isKinematic = true;
		MakeSwitch("ChandelierSwitch", 300, "Untagged", chandelier.AddComponent<SwitchTarget>(), true, Tags.Knight);

		Priest priest = Make("Priest", 1000, 700, Tags.Priest).AddComponent<Priest>();
		GameObject vision = Make("PriestVision", 1000, 700);
		vision.AddComponent<PriestVision>().priest = priest;
		Box(vision, 800, 200);

		GameObject npc = Make("NPC", -1300, 400);
		npc.AddComponent<NPCController>().controller = game;
		Box(npc, 80, 120);

		// Its pivot is at its feet, under its box, where its ray starts.
		GameObject walker = Make("KnightMover", 1900, 5);
		PlayerMovement walking = walker.AddComponent<PlayerMovement>();
		walking.controller = game;
		walking.mSpeed = 5;
		walking.mJumpTime = 0.5f;
		walking.mJumpForce = 10;
		Box(walker, 80, 120);
		walker.GetComponent<BoxCollider2D>().offset = new Vector2(0, 61);
		PlayerMovement flying = Make("GhostMover", 1900, 400).AddComponent<PlayerMovement>();
		flying.characterType = PlayerMovement.CharacterType.Ghost;
		flying.controller = game;
		flying.mSpeed = 5;
	}

	static GameObject MakeSwitch(string name, float x, string tag, SwitchTarget target, bool oneShot, params string[] activators)
	{
		GameObject go = Make(name, x, 65, tag);
		Switch lever = go.AddComponent<Switch>();
		lever.mTargets = new SwitchTarget[] { target };
		lever.mOneSwitch = oneShot;
		lever.mActivators = activators;
		Box(go, 100, 120);
		return go;
	}
}
