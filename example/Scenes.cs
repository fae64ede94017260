/*
 * Builds each level's objects when Host loads it. Open registers Build as Host.BuildScene. Every
 * load then clears Buttons and Board, makes a camera and a "Game" object, and adds that level's
 * scripts with the fields they read already filled. Buttons maps each name to its Button and the
 * calls a tap makes in order, and Press runs those calls through Host.Catching. Grid reads the
 * board script's private hexArray by reflection. Helpers make blank sprites and clips, text
 * objects, sliding sprites and prefabs kept out of the live list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's scenes: builds each level the scripts load, with the objects and field values they
/// read, blank placeholder art, and the scene's buttons, each a name and its onClick calls in order.
/// </summary>
public static class Scenes
{
	/// <summary>The object that holds the scene's scripts.</summary>
	public static GameObject Game;
	/// <summary>The script that owns the board's hexArray, on a board scene; otherwise null.</summary>
	public static MonoBehaviour Board;
	/// <summary>
	/// Keyed by the button's GameObject name, so a later button with the same name replaces the
	/// earlier one. Build clears it, so it holds only the current level's buttons.
	/// </summary>
	public static readonly Dictionary<string, (Button button, Action[] onClick)> Buttons = new Dictionary<string, (Button, Action[])>();

	static readonly Color dark = new Color(0.1f, 0.1f, 0.1f, 1);
	static readonly Color light = new Color(0.95f, 0.95f, 0.95f, 1);

	/// <summary>The menu's objects by mainMenu field, four a group (button1 to button4), named as setMenuOptions finds them.</summary>
	static readonly string[] menuGroups =
	{
		"playButton:PlayButton vsButton:VSButton tutorialButton:TutorialButton optionsButton:OptionsButton",
		"classicButton shapeButton back1Button challengeButton",
		"Green8Button:8GreenButton Green12Button:12GreenButton back2Button Green16Button:16GreenButton",
		"hexagonButton xshapeButton back3Button insectButton",
		"Red8Button:8RedButton Red12Button:12RedButton back4Button Red16Button:16RedButton",
		"Cyan8Button:8CyanButton Cyan12Button:12CyanButton back5Button Cyan16Button:16CyanButton",
	};

	/// <summary>Starts the game at that level (the host starts at 0), nothing held, no quit asked.</summary>
	public static void Open(int level = 0)
	{
		// BuildScene must be set before LoadLevel, which calls it and then runs Start on what it
		// built.
		Host.BuildScene = Build;
		Host.QuitRequested = false;
		// A button still held from before would reach the new game's first Update.
		Host.HeldButtons.Clear();
		Host.LoadLevel(level);
	}

	/// <summary>Presses a button as a tap does: ignored while not interactable, and an exception stops the calls after it.</summary>
	public static bool Press(string name)
	{
		// The indexer throws for an unknown name; Program checks ContainsKey before calling.
		var (button, onClick) = Buttons[name];
		if (!button.interactable) { return false; }
		foreach (Action call in onClick)
		{
			// Catching returns false when a call throws, so on retry a failing restartLevel skips
			// restartScoreboard and showAdd. The press still returns true.
			if (!Host.Catching(call)) { break; }
		}
		return true;
	}

	/// <summary>Holds Cancel for one frame.</summary>
	public static void Back()
	{
		// Cancel is held for exactly one RunFrame, so an Update that reads
		// Input.GetButton("Cancel"), such as butonController's, sees it once.
		Host.HeldButtons.Add("Cancel");
		Host.RunFrame();
		Host.HeldButtons.Remove("Cancel");
	}

	/// <summary>The board's cells, [column, row]; null before the board has started.</summary>
	public static ColorSetter[,] Grid()
	{
		// Board is null outside board levels, so the whole chain yields null there. On a board
		// level, hexArray yields null while the field still holds its default, and Grid reports
		// that as not started.
		var hexArray = (GameObject[,])Board?.GetType().GetField("hexArray", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Board);
		if (hexArray == null) { return null; }
		var grid = new ColorSetter[hexArray.GetLength(0), hexArray.GetLength(1)];
		for (int x = 0; x < grid.GetLength(0); x++)
		{
			// A cell object without a ColorSetter leaves a null entry.
			for (int y = 0; y < grid.GetLength(1); y++) { grid[x, y] = hexArray[x, y].GetComponent<ColorSetter>(); }
		}
		return grid;
	}

	static void Build(int level)
	{
		// Printed on every load, including loads that a level's Start asks for during a frame.
		Console.WriteLine("scene " + level);
		Buttons.Clear();
		Board = null;
		// The camera is the first object made after LoadLevel clears the live list, so
		// Camera.main, which takes the first live object with a Camera, finds it.
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<cameraAnimator>();
		Game = new GameObject("Game");
		// A number with no case gets only the camera and the empty Game object.
		switch (level)
		{
			case 0: Menu(); break;
			case 1: Options(); break;
			// Levels 2 to 4 are classic boards of size 8, 12 and 16, each with its own scoreboard
			// type. Levels 8 to 10 repeat those sizes with challenge mode on.
			case 2: Classic<scoreboardControl8>(8, false); break;
			case 3: Classic<scoreboardControl12>(12, false); break;
			case 4: Classic<scoreboardControl16>(16, false); break;
			case 5: Versus(8); break;
			case 6: Versus(12); break;
			case 7: Versus(16); break;
			case 8: Classic<scoreboardControl8Challange>(8, true); break;
			case 9: Classic<scoreboardControl12Challange>(12, true); break;
			case 10: Classic<scoreboardControl16Challange>(16, true); break;
			// The shape flag is set inside Shape before any Start runs, because LoadLevel starts
			// the scene only after Build returns.
			case 11: Shape<scoreboardControlHexagon>(12, hex => hex.hexagonMode = true); break;
			case 12: Shape<scoreboardControlXshape>(16, hex => hex.xshapeMode = true); break;
			case 13: Shape<scoreboardControlInsect>(14, hex => hex.insectMode = true); break;
			case 14: TutorialPage(); break;
			case 15: TutorialBoard(16, false); break;
			case 16: TutorialBoard(0, true); break;
			case 23: Support(); break;
		}
	}

	static void Menu()
	{
		mainMenu menu = Game.AddComponent<mainMenu>();
		menu.playStartupSound = true;
		menu.startupSound = Clip("startup");
		setMenuOptions skin = Game.AddComponent<setMenuOptions>();
		skin.darkColor = dark;
		skin.lightColor = light;
		foreach (var field in typeof(setMenuOptions).GetFields())
		{
			// Every public Sprite[] field of setMenuOptions gets two blank sprites.
			if (field.FieldType == typeof(Sprite[])) { field.SetValue(skin, Blank(2)); }
		}
		menu.titleLogo = Sliding("Logo", 0, 3);
		for (int group = 0; group < menuGroups.Length; group++)
		{
			string[] objects = menuGroups[group].Split(' ');
			for (int i = 0; i < objects.Length; i++)
			{
				string[] fieldAndName = objects[i].Split(':');
				// Even positions go left and odd positions right: group 0 sits at x ±1.3 and the
				// rest at ±7. -i / 2 is integer division, so y is 0 for the first pair and -1 for
				// the second; back1Button (group 1, i = 2) lands at (-7, -1).
				float x = (group == 0 ? 1.3f : 7) * (i % 2 == 0 ? -1 : 1);
				// [^1] is the part after the colon, or the whole entry when there is none.
				// "playButton:PlayButton" puts an object named PlayButton in the field playButton,
				// while "classicButton" is both field and name.
				typeof(mainMenu).GetField(fieldAndName[0]).SetValue(menu, Sliding(fieldAndName[^1], x, -i / 2));
			}
		}
		// Only these four are registered as buttons; the sliding objects above are not.
		AddButton("button1", menu.pressedButton1);
		AddButton("button2", menu.pressedButton2);
		AddButton("button3", menu.pressedButton3);
		AddButton("button4", menu.pressedButton4);
	}

	static void Options()
	{
		optionsMenu options = Game.AddComponent<optionsMenu>();
		setOptionsOptions skin = Game.AddComponent<setOptionsOptions>();
		skin.darkColor = dark;
		skin.lightColor = light;
		options.board = Sliding("board", 0, 0);
		options.darkIndicator = Indicator("darkIndicator");
		options.lightIndicator = Indicator("lightIndicator");
		options.borderIndicator = Indicator("borderIndicator");
		options.soundIndicator = Indicator("soundIndicator");
		AddButton("dark", options.setDarkActive);
		AddButton("light", options.setLightActive);
		AddButton("borders", options.setBorders);
		AddButton("sound", options.setSound);
		AddButton("accept", options.acceptOptions);
	}

	static void Classic<TScoreboard>(int size, bool challenge) where TScoreboard : MonoBehaviour, new()
	{
		// Start and Update run in the order components are added here, so each frame hexRenderer
		// updates before gameOver, butonController and soundController.
		hexRenderer hex = Game.AddComponent<hexRenderer>();
		hex.xLimit = hex.yLimit = size;
		hex.chalangeMode = challenge;
		Board = hex;
		Style(Game.AddComponent<setOptions>());
		Indicator("HEXBAR");
		scoreRenderer bar = Game.AddComponent<scoreRenderer>();
		bar.Square = SquarePrefab();
		FillTexts(Game.AddComponent<gameOver>());
		butonController controls = Game.AddComponent<butonController>();
		soundController sound = Game.AddComponent<soundController>();
		(sound.sfxArray, sound.endSound, sound.maxScore) = (Clips(20), Clip("end"), 20);
		levelLoad load = Game.AddComponent<levelLoad>();
		load.startupSound = Clip("startup");
		admobController ads = Game.AddComponent<admobController>();
		TScoreboard records = Game.AddComponent<TScoreboard>();
		FillTexts(records);
		// Colour button i calls CheckForColor(i), then setScore, then playSound. If CheckForColor
		// throws, the other two are skipped.
		controls.colorButtons = ColorButtons("color", i => new Action[] { () => hex.CheckForColor(i), bar.setScore, sound.playSound });
		// restartScoreboard is bound by name because TScoreboard is known here only as a
		// MonoBehaviour. CreateDelegate throws during the build if the type has no such method.
		controls.Retry = AddButton("retry", load.restartLevel, Method(records, "restartScoreboard"), ads.showAdd);
		controls.Return = AddButton("return", load.returnToMenu);
	}

	static void Versus(int size)
	{
		hexRenderer2Player hex = Game.AddComponent<hexRenderer2Player>();
		hex.xLimit = hex.yLimit = size;
		Board = hex;
		Style(Game.AddComponent<setOptions2Player>());
		Indicator("HEXBAR");
		Indicator("HEXBAR2");
		butonController2Player controls = Game.AddComponent<butonController2Player>();
		controls.hexPlayerOne = Indicator("hexPlayerOne");
		controls.hexPlayerTwo = Indicator("hexPlayerTwo");
		FillTexts(Game.AddComponent<gameOver2Player>());
		SoundController2Player sound = Game.AddComponent<SoundController2Player>();
		(sound.sfxArray, sound.endSound, sound.maxScore) = (Clips(20), Clip("end"), 20);
		levelLoad2Player load = Game.AddComponent<levelLoad2Player>();
		load.startupSound = Clip("startup");
		admobController ads = Game.AddComponent<admobController>();
		// The two-player board has two bars and two sets of colour buttons, p1color1 to 8 and
		// p2color1 to 8, each sending its own player's move.
		controls.colorButtons = ColorButtons("p1color", i => new Action[] { () => hex.CheckForColor(i), sound.playSound });
		controls.colorButtons2 = ColorButtons("p2color", i => new Action[] { () => hex.CheckForColor2(i), sound.playSound });
		controls.Retry = AddButton("retry", load.restartLevel, ads.showAdd);
		controls.Return = AddButton("return", load.returnToMenu);
	}

	static void Shape<TScoreboard>(int size, Action<hexRendererShape> mode) where TScoreboard : MonoBehaviour, new()
	{
		hexRendererShape hex = Game.AddComponent<hexRendererShape>();
		hex.xLimit = hex.yLimit = size;
		mode(hex);
		Board = hex;
		Style(Game.AddComponent<setOptions>());
		Indicator("HEXBAR");
		scoreRendererShape bar = Game.AddComponent<scoreRendererShape>();
		bar.Square = SquarePrefab();
		FillTexts(Game.AddComponent<gameOverShape>());
		butonControllerShape controls = Game.AddComponent<butonControllerShape>();
		soundControllerShape sound = Game.AddComponent<soundControllerShape>();
		(sound.sfxArray, sound.endSound, sound.maxScore) = (Clips(20), Clip("end"), 20);
		levelLoadShape load = Game.AddComponent<levelLoadShape>();
		load.startupSound = Clip("startup");
		admobController ads = Game.AddComponent<admobController>();
		TScoreboard records = Game.AddComponent<TScoreboard>();
		FillTexts(records);
		controls.colorButtons = ColorButtons("color", i => new Action[] { () => hex.CheckForColor(i), bar.setScore, sound.playSound });
		controls.Retry = AddButton("retry", load.restartLevel, Method(records, "restartScoreboard"), ads.showAdd);
		controls.Return = AddButton("return", load.returnToMenu);
		controls.Back = AddButton("Back", load.returnToMenu);
	}

	static void TutorialPage()
	{
		tutorialScript page = Game.AddComponent<tutorialScript>();
		page.text = Hint("text", 1);
		page.button = Sliding("next", 0, -3);
		// The button is registered under its object's name, next, and calls goToNextTutorial with
		// 15.
		AddButton(page.button, () => page.goToNextTutorial(15));
	}

	static void TutorialBoard(int next, bool challenge)
	{
		hexRendererTutorial hex = Game.AddComponent<hexRendererTutorial>();
		(hex.xLimit, hex.yLimit, hex.levelLoad, hex.chalangeMode) = (8, 8, next, challenge);
		hex.HEX = HexPrefab("HEX1");
		Board = hex;
		tutorialTextScript hints = Game.AddComponent<tutorialTextScript>();
		hints.text01 = Hint("text01", 1);
		hints.text02 = Hint("text02", 0);
		soundControllerTutorial sound = Game.AddComponent<soundControllerTutorial>();
		(sound.sfxArray, sound.endSound, sound.maxScore) = (Clips(20), Clip("end"), 20);
		// Unlike the other boards, these colour buttons are handed to no controller script.
		ColorButtons("color", i => new Action[] { () => hex.CheckForColor(i), hints.setNextText, sound.playSound });
	}

	static void Support()
	{
		supportController support = Game.AddComponent<supportController>();
		support.supportSprite = Sliding("supportSprite", 0, 0);
		AddButton("notnow", support.notNowPressed);
		AddButton("buy", support.buyButtonPressed);
		AddButton("rate", support.rateButtonPressed);
	}

	/// <summary>The scheme's fields that setOptions and setOptions2Player share: hex prefabs, bar sprites, colours and texts.</summary>
	static void Style(MonoBehaviour options)
	{
		Type type = options.GetType();
		// Fields are set by name because setOptions and setOptions2Player share these names.
		// hexColors holds the prefabs HEX0 and HEX1, so their clones print as HEX0(Clone) or
		// HEX1(Clone).
		type.GetField("hexColors").SetValue(options, new[] { HexPrefab("HEX0"), HexPrefab("HEX1") });
		type.GetField("hexBarActive").SetValue(options, Blank(2));
		type.GetField("hexBarInactive").SetValue(options, Blank(2));
		type.GetField("darkColor").SetValue(options, dark);
		type.GetField("lightColor").SetValue(options, light);
		// FillTexts runs last, so hexColors is already set and is not replaced by a text object.
		FillTexts(options);
	}

	/// <summary>Gives each empty GameObject field (or array of them) a text object named after the field.</summary>
	static void FillTexts(MonoBehaviour script)
	{
		foreach (var field in script.GetType().GetFields())
		{
			// Fields that already hold a value, from an initializer or an earlier assignment, are
			// left as they are.
			if (field.GetValue(script) != null) { continue; }
			if (field.FieldType == typeof(GameObject)) { field.SetValue(script, Text(field.Name)); }
			if (field.FieldType == typeof(GameObject[])) { field.SetValue(script, new[] { Text(field.Name) }); }
		}
	}

	static Button AddButton(string name, params Action[] onClick)
	{
		return AddButton(new GameObject(name), onClick);
	}

	static Button AddButton(GameObject go, params Action[] onClick)
	{
		Button button = go.AddComponent<Button>();
		Buttons[go.name] = (button, onClick);
		return button;
	}

	/// <summary>Colour buttons prefix1 to prefix8; button i sends colour i.</summary>
	static Button[] ColorButtons(string prefix, Func<int, Action[]> onClick)
	{
		Button[] buttons = new Button[8];
		// The index is one less than the name: color3 sits at buttons[2] and sends colour 3.
		for (int i = 1; i <= 8; i++) { buttons[i - 1] = AddButton(prefix + i, onClick(i)); }
		return buttons;
	}

	static Action Method(object target, string name)
	{
		return (Action)Delegate.CreateDelegate(typeof(Action), target, name);
	}

	static GameObject Text(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<TextMesh>();
		return go;
	}

	static GameObject Sliding(string name, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<SpriteRenderer>();
		movementController slide = go.AddComponent<movementController>();
		(slide.targetX, slide.targetY) = (x, y);
		return go;
	}

	static GameObject Hint(string name, float opacity)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<SpriteRenderer>();
		opacityController fade = go.AddComponent<opacityController>();
		(fade.startOpacity, fade.targetOpacity) = (opacity, opacity);
		return go;
	}

	static GameObject Indicator(string name)
	{
		return Colored(new GameObject(name), 2);
	}

	/// <summary>A hex: ColorSetter sprites 0 (start), 1 to 8 (playable) and 9 (void).</summary>
	static GameObject HexPrefab(string name)
	{
		// NewPrefab keeps the hex out of the live list, so frames skip it and only its clones
		// show.
		GameObject hex = Colored(Host.NewPrefab(name), 10);
		hex.AddComponent<SpriteShadow>();
		return hex;
	}

	static GameObject SquarePrefab()
	{
		return Colored(Host.NewPrefab("Square"), 2);
	}

	static GameObject Colored(GameObject go, int sprites)
	{
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<ColorSetter>().hexColors = Blank(sprites);
		return go;
	}

	static Sprite[] Blank(int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++) { sprites[i] = new Sprite { name = "blank" + i }; }
		return sprites;
	}

	static AudioClip Clip(string name)
	{
		// This name is what a played sound prints.
		return new AudioClip { name = name };
	}

	static AudioClip[] Clips(int count)
	{
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) { clips[i] = Clip("move" + i); }
		return clips;
	}
}
