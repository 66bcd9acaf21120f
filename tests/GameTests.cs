using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static scene, run one at a time.
public class GameTests
{
	public GameTests()
	{
		Scenes.Load("MainScene");
	}

	static GameObject Find(string name)
	{
		return Frame.objects.Find(o => o.name == name);
	}

	static Vector3 At(string name)
	{
		return Find(name).transform.position;
	}

	static void Hold(int frames, params string[] buttons)
	{
		Input.held = new HashSet<string>(buttons);
		for (int i = 0; i < frames; i++)
		{
			Frame.Step();
		}
	}

	// The selected ghost flies to Igor and possesses him.
	static void Possess()
	{
		Hold(45, "Right");
		Hold(25, "Down");
		Hold(1, "Infest");
		Hold(1);
	}

	[Fact]
	public void MenuPlaysOnlyOnceTheButtonsAreIn()
	{
		Scenes.Load("MainMenu");
		Hold(60);
		Find("Menu").SendMessage("OnPressPlay");
		Assert.Null(Application.levelToLoad);
		Hold(420);
		Assert.True(Find("Splash").GetComponent<tk2dSprite>().color.a <= 0);
		Assert.Equal(240, At("Logo").y, 0.01);
		Assert.Equal(-77, At("Play").y, 0.01);
		Find("Menu").SendMessage("OnPressPlay");
		Assert.Equal("MainScene", Application.levelToLoad);
	}

	[Fact]
	public void SwitchHeroTogglesKnightAndGhostButStaysWhileIgorIsPossessed()
	{
		Player knight = Find("Knight").GetComponent<Player>();
		Player ghost = Find("Ghost").GetComponent<Player>();
		Hold(1, "SwitchHero");
		Assert.True(ghost.mSelected && !knight.mSelected);
		Hold(1);
		Hold(1, "SwitchHero");
		Assert.True(knight.mSelected && !ghost.mSelected);
		Hold(1);
		Hold(1, "SwitchHero");
		Possess();
		Hold(1, "SwitchHero");
		Assert.True(ghost.mSelected && !knight.mSelected);
	}

	static float JumpHeight(bool twice)
	{
		Scenes.Load("MainScene");
		Hold(1, "Jump");
		Hold(10);
		Hold(1, twice ? new[] { "Jump" } : new string[0]);
		Hold(60);
		return At("Knight").y;
	}

	[Fact]
	public void KnightWalksFlipsAndJumpsOnceAtATime()
	{
		tk2dSprite sprite = Find("Knight").GetComponent<tk2dSprite>();
		Hold(30, "Right");
		float right = At("Knight").x;
		Assert.True(right > 50 && sprite.FlipX);
		Hold(60, "Left");
		Assert.True(At("Knight").x < right && !sprite.FlipX);
		float once = JumpHeight(false);
		Assert.True(once > 165);
		Assert.Equal(once, JumpHeight(true));
	}

	static void HoldUntilGone(string name, string button)
	{
		for (int i = 0; i < 200 && Find(name) != null; i++)
		{
			Hold(1, button);
		}
	}

	[Fact]
	public void TrapKillsTheKnightAndIgorWhereTheyStand()
	{
		HoldUntilGone("Knight", "Right");
		Assert.Null(Find("Knight"));
		Assert.InRange(At("DeathParticle(Clone)").x, 810, 820);
		Hold(20);
		Assert.NotNull(Find("DeathParticle(Clone)"));
		Hold(15);
		Assert.Null(Find("DeathParticle(Clone)"));

		Scenes.Load("MainScene");
		Hold(1, "SwitchHero");
		Possess();
		HoldUntilGone("Igor", "Left");
		Assert.Null(Find("Igor"));
		Assert.InRange(At("DeathParticle(Clone)").x, 980, 990);
	}

	[Fact]
	public void OpenedDoorSendsTheKnightToItsTargetAndTheClosedOneNowhere()
	{
		Hold(60, "Left");
		Assert.InRange(At("Knight").x, -390, -210);
		Assert.Null(Find("DeathParticle(Clone)"));
		float x = At("Knight").x;
		for (int i = 0; i < 120 && At("Knight").x <= x; i++)
		{
			x = At("Knight").x;
			Hold(1, "Left");
		}
		Assert.Equal(At("ClosedDoor"), At("Knight"));
		Assert.NotNull(Find("DeathParticle(Clone)"));
	}

	[Fact]
	public void GhostFliesAndFlipsWhileTheKnightStays()
	{
		Hold(1, "SwitchHero");
		Vector3 start = At("Ghost");
		Hold(20, "Right", "Up");
		Assert.Equal(160, At("Ghost").x - start.x, 0.01);
		Assert.InRange(At("Ghost").y - start.y, 150, 175);
		Assert.True(Find("Ghost").GetComponent<tk2dSprite>().FlipX);
		Hold(1, "Left");
		Assert.False(Find("Ghost").GetComponent<tk2dSprite>().FlipX);
		Assert.Equal(new Vector3(0, 65, 0), At("Knight"));
	}

	[Fact]
	public void GhostPossessesIgorAndLeavesHimAfterHalfASecond()
	{
		Igor igor = Find("Igor").GetComponent<Igor>();
		Hold(1, "SwitchHero");
		Hold(1, "Infest");
		Assert.False(igor.mIsInfested);
		Possess();
		Assert.True(igor.mIsInfested && igor.mSelected);
		TextWriter output = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Hold(10);
		Hold(1, "Infest");
		Console.SetOut(output);
		Assert.True(igor.mIsInfested);
		// The ghost, already infesting, does not infest again.
		Assert.DoesNotContain("igor: infest", log.ToString());
		Hold(30);
		Assert.InRange(Vector3.Distance(At("Ghost"), At("Igor")), 0, 15);
		Assert.Equal(0.01, Find("Ghost").transform.localScale.x, 0.001);
		Hold(20, "Right");
		Assert.True(At("Igor").x > 1250);
		Hold(60);
		Vector3 above = At("Igor") + new Vector3(0, 140, 0);
		Hold(1, "Infest");
		Hold(40);
		Assert.False(igor.mIsInfested);
		Assert.InRange(Vector3.Distance(At("Ghost"), above), 0, 15);
		Assert.Equal(1, Find("Ghost").transform.localScale.x, 0.001);
	}

	[Fact]
	public void IgorOnTheSwitchLowersTheBridgeAndLeavingRaisesIt()
	{
		float y = At("Bridge").y;
		Hold(1, "SwitchHero");
		Possess();
		Hold(45, "Right");
		Hold(100);
		Assert.Equal(y - 291, At("Bridge").y, 0.01);
		Assert.Equal(422, Find("LeftChain").GetComponent<tk2dTiledSprite>().dimensions.y, 0.01);
		Assert.Equal(422, Find("RightChain").GetComponent<tk2dTiledSprite>().dimensions.y, 0.01);
		Hold(60, "Left");
		Hold(200);
		Assert.Equal(y, At("Bridge").y, 0.01);
		Hold(60, "Right");
		Hold(100);
		Assert.Equal(y - 291, At("Bridge").y, 0.01);
		Hold(60, "Left");
		Hold(200);
		Assert.Equal(y, At("Bridge").y, 0.01);
	}

	[Fact]
	public void OneShotSwitchDropsTheChandelierOnce()
	{
		Switch lever = Find("ChandelierSwitch").GetComponent<Switch>();
		Hold(50, "Right");
		Assert.False(Find("Chandelier").GetComponent<Rigidbody2D>().isKinematic);
		Assert.True(lever.mStatus);
		Hold(90, "Left");
		Hold(90, "Right");
		Assert.True(lever.mStatus);
	}

	[Fact]
	public void PriestLungesAtTheGhostInItsVision()
	{
		Vector3 priest = At("Priest");
		Hold(1, "SwitchHero");
		Vector3 ghost = At("Ghost");
		for (int i = 0; i < 120 && Find("Priest").GetComponent<iTween>() == null; i++)
		{
			ghost = At("Ghost");
			Hold(1, "Up");
		}
		Hold(70);
		Assert.Equal(priest.x - 0.4 * (priest.x - ghost.x), At("Priest").x, 0.01);
	}

	[Fact]
	public void CameraAndArrowsFollowTheSelectedCharacter()
	{
		Hold(30);
		Assert.InRange(At("Camera").y, 1, 65);
		Assert.Equal(1, Find("KnightArrow").transform.localScale.x, 0.001);
		Assert.Equal(0, Find("GhostArrow").transform.localScale.x, 0.001);
		Hold(1, "SwitchHero");
		Hold(90, "Down");
		Assert.Equal(0, At("Camera").y);
		Assert.Equal(0, Find("KnightArrow").transform.localScale.x, 0.001);
		Assert.Equal(1, Find("GhostArrow").transform.localScale.x, 0.001);
	}

	[Fact]
	public void NpcFallsOntoTheFloorAndStays()
	{
		Hold(60);
		float y = At("NPC").y;
		Assert.InRange(y, 60, 70);
		Hold(30);
		Assert.Equal(y, At("NPC").y);
	}

	[Fact]
	public void MoversWalkJumpAndFly()
	{
		Hold(10);
		Vector3 walker = At("KnightMover");
		Vector3 flyer = At("GhostMover");
		Hold(10, "Right", "Up");
		Assert.Equal(walker + new Vector3(50, 0, 0), At("KnightMover"));
		Assert.Equal(flyer + new Vector3(50, 50, 0), At("GhostMover"));
		Hold(1, "Jump");
		Hold(15);
		Assert.True(At("KnightMover").y > walker.y + 50);
		Hold(15);
		float top = At("KnightMover").y;
		Hold(1, "Jump");
		Assert.True(At("KnightMover").y < top);
		Hold(60);
		Assert.InRange(At("KnightMover").y, 0, 10);
	}
}
