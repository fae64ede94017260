/*
 * Drives the game through whole jobs a player does. Each test primes PlayerPrefs, opens a level
 * with Scenes.Open and taps buttons through Press, which also runs a second of frames. It then
 * checks the loaded level, the stored preferences, texts, sprites and printed output. Most tests
 * set playedTutorial first, because a menu opened without it moves on to level 14.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>One test for each job in the design, through the example's scenes and buttons.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void MenuButtonsWalkTheGroupsOpenTheBoardAndCancelQuits()
	{
		// Without this flag the menu would go on to the tutorial's level 14, and the taps below
		// would find other buttons.
		PlayerPrefs.SetInt("playedTutorial", 1);
		Scenes.Open(0);
		Press("button1");
		// The first button1 brings the classic group in at target x -1.3 and moves the play group
		// to -7. The second shows the 12 group, and its button2 loads level 3.
		Assert.Equal(-1.3f, TargetX("classicButton"));
		Assert.Equal(-7f, TargetX("PlayButton"));
		Press("button1");
		Assert.Equal(1.3f, TargetX("12GreenButton"));
		Press("button2");
		Assert.Equal(3, Host.LoadedLevel);

		Scenes.Open(0);
		Scenes.Back();
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void FirstLaunchOpensTheTutorialAndTheMenuFollowsTheScheme()
	{
		Scenes.Open(0);
		Host.Run(1);
		Assert.Equal(14, Host.LoadedLevel);

		// Opening level 14 above stores playedTutorial, so this open stays on level 0 and only the
		// scheme changes.
		PlayerPrefs.SetInt("colorScheme", 1);
		Scenes.Open(0);
		Host.Run(1);
		Assert.Equal(0, Host.LoadedLevel);
		setMenuOptions skin = Script<setMenuOptions>();
		Assert.Equal(skin.lightColor, Camera.main.backgroundColor);
		// Scheme 1 takes index 1 of each sprite array, along with the light background.
		Assert.Same(skin.Logo[1], GameObject.Find("Logo").GetComponent<SpriteRenderer>().sprite);
		Assert.Same(skin.Cyan16Button[1], GameObject.Find("16CyanButton").GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void TheLaunchAfterTheFifthOpensTheSupportScreen()
	{
		PlayerPrefs.SetInt("playedTutorial", 1);
		// With the counter primed at 4, accept on the options screen leads to level 23 instead of
		// the menu, and the counter is cleared to 0.
		PlayerPrefs.SetInt("supportScreen", 4);
		Scenes.Open(0);
		Press("button4");
		Assert.Equal(1, Host.LoadedLevel);
		Press("accept");
		Assert.Equal(23, Host.LoadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("supportScreen", -1));

		Press("buy");
		Press("rate");
		// Buy and rate must each print one "open" line with an https link.
		Assert.Equal(2, Regex.Matches(output.ToString(), "^open https://\\S+$", RegexOptions.Multiline).Count);
		Press("notnow");
		Assert.Equal(0, Host.LoadedLevel);
	}

	[Fact]
	public void OptionsAreStoredShownAndAcceptedBackToTheMenu()
	{
		PlayerPrefs.SetInt("playedTutorial", 1);
		Scenes.Open(1);
		Host.Run(1);
		int Indicator(string name) { return GameObject.Find(name).GetComponent<ColorSetter>().selectedColor; }
		// Empty preferences read as dark on, light off, borders on and sound on, where 1 is on.
		Assert.Equal(new[] { 1, 0, 1, 1 }, new[] { Indicator("darkIndicator"), Indicator("lightIndicator"), Indicator("borderIndicator"), Indicator("soundIndicator") });

		Press("light");
		Press("borders");
		Press("sound");
		Assert.Equal(new[] { 0, 1, 0, 0 }, new[] { Indicator("darkIndicator"), Indicator("lightIndicator"), Indicator("borderIndicator"), Indicator("soundIndicator") });
		// The -1 fallback tells a stored 0 apart from a key that was never written.
		Assert.Equal(new[] { 1, 0, 0 }, new[] { PlayerPrefs.GetInt("colorScheme", -1), PlayerPrefs.GetInt("drawEdges", -1), PlayerPrefs.GetInt("soundEffects", -1) });
		Press("dark");
		Assert.Equal(0, PlayerPrefs.GetInt("colorScheme", -1));

		Press("accept");
		Assert.Equal(0, Host.LoadedLevel);
	}

	[Fact]
	public void ClassicBoardWonInOneMoveStoresItsRecordsThenReturns()
	{
		PlayerPrefs.SetInt("playedTutorial", 1);
		Scenes.Open(3);
		Host.Run(1);
		WinClassic();
		Assert.True(Script<gameOver>().gameWon);
		Assert.Equal("YOU WON!", Text("ScoreboardText"));
		Assert.Equal(7f, Camera.main.GetComponent<cameraAnimator>().targetX);
		Assert.Contains("sound move1", output.ToString());
		Assert.Single(Regex.Matches(output.ToString(), "^sound end$", RegexOptions.Multiline));
		// Level 3 keeps its records under suffix 12: one move, 0 minutes and 1 second. The 8 keys
		// stay untouched.
		Assert.Equal(new[] { 1, 0, 1 }, new[] { PlayerPrefs.GetInt("highScore12", 0), PlayerPrefs.GetInt("bestTimeMinutes12", -1), PlayerPrefs.GetInt("bestTimeSeconds12", 0) });
		Assert.Equal("01", Text("highScoreText"));
		Assert.Equal("00:01", Text("bestTime"));
		Assert.Equal(0, PlayerPrefs.GetInt("highScore8", 0));

		Press("return");
		Assert.Equal(0, Host.LoadedLevel);
	}

	[Fact]
	public void ChallengeBoardIsWonWithItsVoidCellsLeftOut()
	{
		Scenes.Open(8);
		int voids = Script<hexRenderer>().nullHex;
		Assert.Equal(Count(cell => cell.selectedColor == 9), voids);
		WinChallenge();
		// WinChallenge colours cells by index, with the last voids of them set to 9. For example,
		// with 5 voids, cells 59 to 63 are void, and the corner plus cells 1 to 58 are taken: 59 =
		// 64 − 5.
		Assert.Equal(64 - voids, Count(cell => cell.isSelected));
		Assert.Equal(1, PlayerPrefs.GetInt("highScore8C", 0));
		// Challenge wins are stored under their own key, apart from the classic record.
		Assert.Equal(0, PlayerPrefs.GetInt("highScore8", 0));
	}

	[Fact]
	public void VersusPlayersTakeTurnsUntilTheBoardIsShared()
	{
		PlayerPrefs.SetInt("playedTutorial", 1);
		Scenes.Open(5);
		Host.Run(1);
		hexRenderer2Player hex = Script<hexRenderer2Player>();
		// Player one takes the top six rows; player two already holds the bottom two.
		foreach (ColorSetter cell in Scenes.Grid()) { if (!cell.isSelected) { cell.selectedColor = 1; } }
		for (int y = 6; y < 8; y++)
		{
			for (int x = 0; x < 8; x++) { (Scenes.Grid()[x, y].selectedColor, Scenes.Grid()[x, y].isSelected2) = (2, true); }
		}

		Press("p1color1");
		// After player one moves, the turn passes and player one's buttons are disabled.
		Assert.Equal(2, hex.currentPlayer);
		Assert.False(Scenes.Buttons["p1color2"].button.interactable);
		Assert.Equal(new[] { 1, 0 }, new[] { GameObject.Find("hexPlayerOne"), GameObject.Find("hexPlayerTwo") }.Select(go => go.GetComponent<ColorSetter>().selectedColor));
		Press("p2color3");
		Assert.True(Script<gameOver2Player>().gameEnd);
		Assert.Equal(("YOU WON!", "YOU LOST!"), (Text("GameOverP1"), Text("GameOverP2")));
		// Player one's six rows are 48 cells and player two holds the other 16. The board is
		// shared, so the larger side wins.
		Assert.Equal(48, Count(cell => cell.isSelected));

		Press("retry");
		Assert.Equal((1, 1), (Count(cell => cell.isSelected), Count(cell => cell.isSelected2)));
		Assert.False(Script<gameOver2Player>().gameEnd);
		Press("p1color2");
		Press("p2color3");
		Scenes.Back();
		Host.Run(1);
		Assert.Equal(0, Host.LoadedLevel);
	}

	[Fact]
	public void ShapeBoardStartsInTheMiddleAndLeavesByBackOrCancel()
	{
		PlayerPrefs.SetInt("playedTutorial", 1);
		Scenes.Open(13);
		ColorSetter[,] grid = Scenes.Grid();
		Assert.True(grid[6, 6].isSelected);
		Assert.Equal(1, Count(cell => cell.isSelected));
		// Only this neighbour has colour 4, so the move takes one cell and the score shows as two
		// digits.
		grid[7, 6].selectedColor = 4;
		Press("color4");
		Assert.Equal(1, Script<hexRendererShape>().score);
		Assert.Equal("01", Text("moveText"));

		Press("Back");
		Assert.Equal(0, Host.LoadedLevel);
		Scenes.Open(12);
		Scenes.Back();
		Host.Run(1);
		Assert.Equal(0, Host.LoadedLevel);
	}

	[Fact]
	public void TutorialHintsFadeAsTheRegionGrowsAndItsBoardsLeadToTheMenu()
	{
		Scenes.Open(14);
		Assert.Equal(1, PlayerPrefs.GetInt("playedTutorial", 0));
		Press("next");
		Host.Run(1);
		Assert.Equal(15, Host.LoadedLevel);

		// Cell (1, 0) alone gets colour 2, so the first move takes just that cell and the second
		// takes the rest.
		ColorSetter[,] grid = Paint(1);
		grid[1, 0].selectedColor = 2;
		float Hint(string name) { return GameObject.Find(name).GetComponent<opacityController>().targetOpacity; }
		Press("color2");
		// The first growth fades text01 and shows text02; filling the board fades text02 and moves
		// on to level 16.
		Assert.Equal((0f, 1f), (Hint("text01"), Hint("text02")));
		Press("color1");
		Assert.Equal(0f, Hint("text02"));
		Assert.Equal(16, Host.LoadedLevel);

		Assert.Equal(6, Script<hexRendererTutorial>().nullHex);
		Paint(1);
		// Presses stop early once the scene leaves level 16, and the tutorial must end on the
		// menu.
		for (int move = 0; move < 5 && Host.LoadedLevel == 16; move++) { Press("color1"); }
		Assert.Equal(0, Host.LoadedLevel);
		Assert.DoesNotContain("exception", output.ToString());
	}

	[Fact]
	public void SixthRetryShowsAnAdInsteadOfRestartingAndTheSeventhRestarts()
	{
		Scenes.Open(2);
		for (int retry = 1; retry <= 5; retry++)
		{
			WinClassic();
			Press("retry");
			Assert.False(Script<gameOver>().gameEnd);
		}
		WinClassic();
		Press("retry");
		// The sixth retry shows an ad instead of restarting. The game stays ended with all 64
		// cells taken, and only the seventh restart leaves just the corner.
		Assert.Contains("ad interstitial", output.ToString());
		Assert.True(Script<gameOver>().gameEnd);
		Assert.Equal(64, Count(cell => cell.isSelected));

		Press("retry");
		Assert.False(Script<gameOver>().gameEnd);
		Assert.Equal(1, Count(cell => cell.isSelected));
	}

	[Fact]
	public void GameScenesTakeTheirBackgroundTextsHexesAndBarsFromSchemeAndEdges()
	{
		PlayerPrefs.SetInt("colorScheme", 1);
		Scenes.Open(2);
		setOptions options = Script<setOptions>();
		Assert.Equal("HEX0(Clone)", Scenes.Grid()[0, 0].gameObject.name);
		Assert.Equal(options.lightColor, Camera.main.backgroundColor);
		// Scheme 1 pairs a light background with dark texts, and its bar uses index 1 of both
		// sprite arrays.
		Assert.Equal(options.darkColor, GameObject.Find("scoreboardTitle").GetComponent<TextMesh>().color);
		Sprite[] bar = GameObject.Find("HEXBAR").GetComponent<ColorSetter>().hexColors;
		Assert.Equal(new[] { options.hexBarActive[1], options.hexBarInactive[1] }, bar);

		PlayerPrefs.SetInt("colorScheme", 0);
		PlayerPrefs.SetInt("drawEdges", 0);
		Scenes.Open(5);
		setOptions2Player versus = Script<setOptions2Player>();
		Assert.Equal("HEX0(Clone)", Scenes.Grid()[0, 0].gameObject.name);
		Assert.Equal(versus.darkColor, Camera.main.backgroundColor);
		Assert.Equal(Color.white, GameObject.Find("scoreboardTitle2").GetComponent<TextMesh>().color);
		Sprite[] bar2 = GameObject.Find("HEXBAR2").GetComponent<ColorSetter>().hexColors;
		// With scheme 0 and edges off, the versus bar pairs active index 1 with inactive index 0.
		Assert.Equal(new[] { versus.hexBarActive[1], versus.hexBarInactive[0] }, bar2);
	}
}
