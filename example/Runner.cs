// Scene 0, the runner, and the prefabs and placeholder assets its scripts load.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Program
{
	/// <summary>
	/// These arrays are created once and shared by every TexAnimHandler that Skins fills. They hold
	/// 3 Robot, 5 EvilRobot, 7 Eye, 2 Smile, 6 Alien, 2 EvilSkull and 2 Zombie textures.
	/// </summary>
	static Texture2D[] robot = Textures("Robot", 3), evilRobot = Textures("EvilRobot", 5), eye = Textures("Eye", 7), smile = Textures("Smile", 2),
		alien = Textures("Alien", 6), evilSkull = Textures("EvilSkull", 2), zombie = Textures("Zombie", 2);

	static void Skins(TexAnimHandler handler)
	{
		handler.Robot = robot;
		handler.EvilRobot = evilRobot;
		handler.EyeTexures = eye;
		handler.SmileTexures = smile;
		handler.Alein = alien;
		handler.EvilSkull = evilSkull;
		handler.Zombie = zombie;
		// RetardRobot gets an empty array rather than null, so it has no frames.
		handler.RetardRobot = new Texture2D[0];
	}

	static void Assets()
	{
		// Five 60-second clips and fourteen 1-second clips are made by Sound with no sample data
		// and registered under these names for Resources.
		foreach (var name in new[] { "Blue Groove Deluxe - BlueFoxMusic", "Dub1", "Dub2", "Dub3", "Dub4" }) Sound(name, 60);
		foreach (var name in new[] { "BoostSFx", "ButtonTap", "Crash Hit", "Drop", "DropKill", "Enter1", "Fall", "Jump", "MissionComplete", "Point 8Bit", "Portal", "ShotSfx", "Swoosh", "TapCollide" }) Sound(name, 1);
		Host.Resource("neonPurp", new Material { name = "neonPurp" });
		Host.Resource("TurnOn", new Material { name = "TurnOn" });

		foreach (var name in new[] { "ExplodeFx", "CircleParticles", "CubeOutline", "UfoEnterance" }) Host.Resource(name, Make(null, name, typeof(DestroyObjectSec)));
		var crash = Make(null, "CrashParticles", typeof(DestroyObjectSec));
		Off(Tagged(Make(crash, "Obstacle", typeof(BoxCollider)), "Obstacle"));
		Host.Resource("CrashParticles", crash);
		Host.Resource("EqulizerBomb", Make(null, "EqulizerBomb", typeof(ranPos), typeof(DestroyObjectSec)));

		foreach (var name in new[] { "MusicCube", "MusicCubeTop", "MusicCubeTop2" })
		{
			// Each floor block is tagged Floor, and its DestroyObjectSec is off with a time of 10
			// s. Its Obstacle child is inactive and has no collider.
			var block = Tagged(Make(null, name, typeof(MeshRenderer), typeof(BoxCollider), typeof(ObstacleCube), typeof(DestroyObjectSec)), "Floor");
			Obstacle(block, 10);
			Off(Tagged(Make(block, "Obstacle"), "Obstacle"));
			Host.Resource(name, block);
		}
		foreach (var name in new[] { "Piramid3D", "Circle3D" })
		{
			var cube = Tagged(Make(null, name, typeof(MeshRenderer), typeof(BoxCollider), typeof(ObstacleCube), typeof(DestroyObjectSec)), "Cubes");
			// Only Circle3D gets AutomaticRotare. Unlike the floor blocks, these two keep their
			// Obstacle child active and give it a BoxCollider.
			if (name == "Circle3D") cube.AddComponent<AutomaticRotare>();
			Obstacle(cube, 10);
			Tagged(Make(cube, "Obstacle", typeof(BoxCollider)), "Obstacle");
			Host.Resource(name, cube);
		}
		Host.Resource("BoostCube", Make(null, "BoostCube", typeof(MeshRenderer), typeof(Rigidbody), typeof(BoxCollider), typeof(BoostAI)));

		// The Lazer's PositionStart gets min -0.5 and max 1. Its children sit at its position:
		// Portal 1 (a portal script, a collider, an active PortalBtn and an inactive PortalBtnON)
		// and Electricity, tagged Obstacle, with a Target child.
		var lazer = Make(null, "Lazer", typeof(DestroyObjectSec), typeof(PositionStart));
		lazer.GetComponent<PositionStart>().min = -0.5f;
		lazer.GetComponent<PositionStart>().max = 1;
		Obstacle(lazer, 10);
		var portal = Make(lazer, "Portal 1", typeof(portal), typeof(BoxCollider));
		Make(portal, "PortalBtn");
		Off(Make(portal, "PortalBtnON"));
		var electricity = Tagged(Make(lazer, "Electricity", typeof(BoxCollider)), "Obstacle");
		Make(electricity, "Target");
		Host.Resource("Lazer", lazer);

		var portalX = Make(null, "PortalX", typeof(DestroyObjectSec));
		Obstacle(portalX, 10);
		Make(portalX, "Portal", typeof(portal), typeof(BoxCollider));
		Host.Resource("PortalX", portalX);

		foreach (var name in new[] { "Row1", "Row2" })
		{
			// The row holder stays at the origin while its two cubes are moved to x = 2 and x = 4.
			// Each Obstacle child is made after that move, so it sits on its cube.
			var row = Make(null, name, typeof(ObstacleCube));
			for (int i = 1; i <= 2; i++)
			{
				var cube = Tagged(Make(row, "Cube " + i, typeof(MeshRenderer), typeof(BoxCollider), typeof(ObstacleCube)), "Cubes");
				cube.transform.position = new Vector3(i * 2, 0, 0);
				Tagged(Make(cube, "Obstacle"), "Obstacle");
			}
			Host.Resource(name, row);
		}
		Host.Resource("Roboto", Tagged(Make(null, "Roboto", typeof(MeshRenderer), typeof(Rigidbody), typeof(BoxCollider), typeof(EnemyMovement)), "Cubes2"));

		// Copies of the player keep the skins: PlayerPower and UIBars look a TexAnimHandler up every frame, after the scene's Player is gone too.
		var eyeClone = Make(null, "EyeClone");
		// The Player child of EyeClone is tagged Player and gets the shared skins. The EyeClone
		// root has no component but its Transform.
		Skins(Tagged(Make(eyeClone, "Player", typeof(MeshRenderer), typeof(Rigidbody), typeof(BoxCollider), typeof(PlayerMovement), typeof(TexAnimHandler)), "Player").GetComponent<TexAnimHandler>());
		Host.Resource("EyeClone", eyeClone);

		var shot = Tagged(Make(null, "Shot", typeof(MeshRenderer), typeof(Rigidbody), typeof(BoxCollider), typeof(TexAnimHandler), typeof(DestroyObjectSec)), "Spike");
		Skins(shot.GetComponent<TexAnimHandler>());
		Host.Resource("Shot", shot);

		var player2 = Tagged(Make(null, "Player2", typeof(MeshRenderer), typeof(Rigidbody), typeof(BoxCollider), typeof(PlayerMovement), typeof(TexAnimHandler)), "Player");
		Skins(player2.GetComponent<TexAnimHandler>());
		Make(player2, "Shield", typeof(SpriteRenderer));
		Host.Resource("Player2", player2);
	}

	/// <summary>An obstacle prefab's DestroyObjectSec: off until Spectrum turns it on, then gone after seconds.</summary>
	static void Obstacle(GameObject prefab, float seconds)
	{
		// The prefab must already carry DestroyObjectSec, or GetComponent gives null and this line
		// throws. Every call here passes a prefab made with it.
		prefab.GetComponent<DestroyObjectSec>().enabled = false;
		prefab.GetComponent<DestroyObjectSec>().time = seconds;
	}

	static void Runner()
	{
		Make(null, "SetUp", typeof(DontDestroySetUP));
		// The main camera carries the manager, PlayerPower, Spectrum and both filters. Its
		// Spectrum and focus filter start disabled, as does the Spectrum on the separate Spectrum
		// object.
		var camera = Tagged(Make(null, "Main Camera", typeof(Camera), typeof(AudioSource), typeof(AudioListener), typeof(Animator), typeof(gamemanager), typeof(PlayerPower),
			typeof(Spectrum), typeof(CameraFilterPack_Blur_Bloom), typeof(CameraFilterPack_Blur_Focus)), "MainCamera");
		// 30000 samples at 1000 a second make a 30 s menu clip, which is set to loop.
		camera.GetComponent<AudioSource>().clip = AudioClip.Create("Menu", 30000, 1, 1000, false);
		camera.GetComponent<AudioSource>().loop = true;
		camera.GetComponent<Spectrum>().enabled = false;
		camera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
		var manager = camera.GetComponent<gamemanager>();
		Make(null, "Camera");
		var spectrum = Make(null, "Spectrum", typeof(Spectrum), typeof(PositionSpectrum));
		spectrum.GetComponent<Spectrum>().enabled = false;
		Make(null, "Admob", typeof(AdmobManager));

		var menu = Make(null, "Main Menu", typeof(Button), typeof(Animator));
		menu.GetComponent<Animator>().enabled = false;
		Wire(menu, () => manager.StartGame(0));
		var tutorial = Off(Make(menu, "Tutorial", typeof(Tutorial), typeof(Animator)));
		tutorial.GetComponent<Animator>().enabled = false;
		var bubble = Make(tutorial, "Tutorial Bubble", typeof(Button));
		Make(bubble, "Tutorial", typeof(Text));
		Wire(bubble, () => tutorial.GetComponent<Tutorial>().Next());
		// Seventeen level buttons are made. "Lvl 1" to "Lvl 16" start levels 1 to 16, and the
		// seventeenth, "Extreme Level", starts 100.
		for (int level = 1; level <= 17; level++)
		{
			// chosen is declared inside the loop body, so each listener keeps its own value. A
			// lambda capturing level would see the one shared loop variable, which is 18 after the
			// loop, for every button.
			int chosen = level == 17 ? 100 : level;
			var lvl = Make(menu, level == 17 ? "Extreme Level" : "Lvl " + level, typeof(Button), typeof(ModesLocked));
			// Every level button starts non-interactable with a Locked child, so Program.Press
			// refuses it until interactable is set.
			lvl.GetComponent<Button>().interactable = false;
			Make(lvl, "Locked");
			Wire(lvl, () => manager.StartGame(chosen));
		}
		Wire(Make(menu, "Help", typeof(Button)), manager.ShowTutorial);
		Wire(Make(menu, "Graphics", typeof(Button)), manager.Graphics);
		Wire(Make(menu, "Sounds", typeof(Button)), manager.Sfx);

		// The scene's Player sits at (-1.1, 0, 2) with its Animator and PlayerMovement off. skins
		// keeps its TexAnimHandler for the skin buttons below.
		var player = Tagged(Make(null, "Player", typeof(Animator), typeof(PlayerMovement), typeof(Rigidbody), typeof(MeshRenderer), typeof(BoxCollider), typeof(TexAnimHandler)), "Player");
		player.transform.position = new Vector3(-1.1f, 0, 2);
		player.GetComponent<Animator>().enabled = false;
		player.GetComponent<PlayerMovement>().enabled = false;
		var skins = player.GetComponent<TexAnimHandler>();
		Skins(skins);
		Off(Make(player, "Shield", typeof(SpriteRenderer))).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		// Beam is inactive, tagged Spike, and has all four components disabled. The same object is
		// handed to manager.BeamPower and PlayerPower.BeamPower at the end.
		var beam = Off(Tagged(Make(player, "Beam", typeof(AudioSource), typeof(LightningBolt), typeof(ParticleRenderer), typeof(BoxCollider)), "Spike"));
		beam.GetComponent<AudioSource>().enabled = false;
		beam.GetComponent<LightningBolt>().enabled = false;
		beam.GetComponent<ParticleRenderer>().enabled = false;
		beam.GetComponent<BoxCollider>().enabled = false;
		Off(Make(beam, "Target", typeof(BeamEndPos)));

		Off(Make(Make(null, "Boost"), "BoostFx"));
		// This floor is named like an Instantiate copy of MusicCube, which gets "(Clone)"
		// appended. Its Forwardpush starts off.
		var floor = Tagged(Make(null, "MusicCube(Clone)", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(ObstacleCube), typeof(Forwardpush)), "Floor");
		floor.GetComponent<Forwardpush>().enabled = false;
		Off(Make(floor, "Obstacle"));

		Make(null, "Bg_1", typeof(MeshRenderer), typeof(BgCubes));
		Make(null, "ColorBG", typeof(MeshRenderer), typeof(BgCubes)).GetComponent<BgCubes>().ColorBgs = Textures("ColorBg", 3);
		var background = Make(null, "BgObj", typeof(MeshRenderer), typeof(BgCubes)).GetComponent<BgCubes>();
		background.startCol = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
		background.BgsObj = Textures("BgObj", 3);

		var stuff = Make(null, "Stuff");
		Off(Make(stuff, "Boost Particles", typeof(detachParent)));
		Off(Make(stuff, "GravityUp", typeof(DisableAtStart)));
		Off(Make(stuff, "GravityDown", typeof(DisableAtStart)));
		// FinishLine starts inactive at (6, 0, 2). Its Distance child is made after the move, so
		// it sits there too.
		var finish = Off(Make(stuff, "FinishLine", typeof(BoxCollider)));
		finish.transform.position = new Vector3(6, 0, 2);
		Make(finish, "Distance", typeof(Image), typeof(FinishDist));

		var gui = Make(null, "GUI Settings");
		var powerBar = Off(Make(gui, "Power Bar", typeof(Image), typeof(UIBars)));
		for (int i = 1; i <= 6; i++) Off(Make(powerBar, i.ToString()));
		Off(Make(gui, "GetReady", typeof(DisableAtStart)));
		var score = Off(Make(gui, "Score"));
		Make(score, "Score Points", typeof(Text), typeof(ScoreUpdate)).GetComponent<Text>().text = "0";
		Make(score, "Best", typeof(Text), typeof(ScoreUpdate));
		Off(Make(score, "HighScorePanel"));
		var progress = Off(Make(gui, "ProgressBar", typeof(Image), typeof(Countdown)));
		Make(progress, "Percentage", typeof(Text));
		var retry = Off(Make(gui, "Retry Panel"));
		var retryButton = Make(retry, "Retry Button", typeof(Button));
		Make(retryButton, "Txt1", typeof(Text)).GetComponent<Text>().text = "Retry";
		Wire(retryButton, manager.Restart);
		Make(retry, "Title", typeof(Text)).GetComponent<Text>().text = "Game Over";
		Off(Make(retry, "Percentage", typeof(Text), typeof(ScoreUpdate)));
		Wire(Make(retry, "Home", typeof(Button)), manager.Home);
		var pause = Off(Make(gui, "Pause"));
		// Continue runs manager.Continue first and only then hides the Pause panel. If Continue
		// throws, the Button stub reports it and the panel stays shown.
		Wire(Make(pause, "Continue", typeof(Button)), () => { manager.Continue(); pause.SetActive(false); });
		Make(gui, "Heart 2");
		Make(gui, "Diamonds", typeof(Text), typeof(DiamondsValue));

		var panel = Make(null, "Cube Panel", typeof(Animator));
		Off(Make(Make(panel, "Buble", typeof(Animator)), "Lock"));
		var nextSkin = Make(panel, "Next Skin", typeof(Button));
		var previousSkin = Make(panel, "Previous Skin", typeof(Button));
		Make(null, "Bubble Text", typeof(Text));
		Make(null, "PowerUpTxt", typeof(Text));
		var textName = Make(null, "TextName");
		var change = Make(textName, "Change", typeof(Button));
		Make(change, "Text", typeof(Text));
		Wire(change, skins.SelectSkin);
		var select = Off(Make(textName, "Select"));
		// skinView turns off Main Menu's Button. After that, Program.Press refuses every button
		// under Main Menu as off screen, including the level buttons and the Tutorial Bubble.
		Action skinView = () => { menu.GetComponent<Button>().enabled = false; change.SetActive(true); select.SetActive(false); };
		// Adding two Actions makes one multicast delegate, so NextSkin runs first and then
		// skinView. If NextSkin throws, skinView is skipped for that click.
		Wire(nextSkin, skins.NextSkin + skinView);
		Wire(previousSkin, skins.PreviousSkin + skinView);

		var levels = Make(null, "LvlsHolder");
		for (int level = 1; level <= 16; level++)
		{
			var holder = Off(Make(levels, level.ToString(), typeof(EnableChildTime)));
			Off(Make(holder, "Section A"));
			Off(Make(holder, "Section B"));
		}

		// MobileControls starts inactive. Its MobileControlInput is pointed at the TouchController
		// on the same object, whose zones Program.Touch presses.
		var controls = Off(Make(null, "MobileControls", typeof(TouchController), typeof(MobileControlInput)));
		controls.GetComponent<MobileControlInput>().ctrl = controls.GetComponent<TouchController>();
		Make(null, "BeamFx", typeof(ParticleSystem));

		// The UFO starts inactive at (-8, 1, 2) with its capsule collider off and seven textures.
		// Children made after the move sit at that position.
		var ufo = Off(Make(null, "UFO Plane", typeof(MeshRenderer), typeof(Rigidbody), typeof(CapsuleCollider), typeof(UfoAnimate)));
		ufo.transform.position = new Vector3(-8, 1, 2);
		ufo.GetComponent<CapsuleCollider>().enabled = false;
		ufo.GetComponent<UfoAnimate>().Ufo = Textures("Ufo", 7);
		Make(Make(ufo, "UfoTeleport", typeof(SpriteRenderer), typeof(BoxCollider)), "Suck", typeof(ParticleSystem));
		Make(ufo, "fx");
		Make(ufo, "Line");

		var cubesFx = Make(null, "CubesFx");
		var cubes2DFx = Off(Make(null, "Cubes2DFx"));
		Make(null, "BackRemover", typeof(BoxCollider));
		Make(null, "GameObject");
		Make(null, "Box Outline", typeof(ChildOfBox));

		// The manager's references are set last, once every object they point to exists.
		manager.CubesFx = cubesFx;
		manager.Cubes2DFx = cubes2DFx;
		manager.BeamPower = beam;
		manager.Ufo = ufo;
		manager.MobileControls = controls;
		camera.GetComponent<PlayerPower>().BeamPower = beam;
	}
}
