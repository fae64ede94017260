/*
 * Checks the rules the jobs rest on. These cover how a move floods across the hex grid's
 * neighbours, when the move limit ends a game, where challenge voids may fall, which versus picks
 * are refused, how shapes are won and when stored records are replaced.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void FloodTakesEveryConnectedSameColouredCellAndScoresOnlyOnGrowth()
	{
		// Neighbours follow columns: a cell reaches y ± 1 in its own column. In the side columns,
		// even column 2 reaches rows y − 1 and y, while odd column 3 reaches rows y and y + 1.
		var cases = new[]
		{
			(x: 2, y: 2, neighbours: new[] { (2, 1), (3, 1), (3, 2), (2, 3), (1, 2), (1, 1) }),
			(x: 3, y: 3, neighbours: new[] { (3, 2), (4, 3), (4, 4), (3, 4), (2, 4), (2, 3) }),
		};
		foreach (var (x, y, neighbours) in cases)
		{
			Scenes.Open(2);
			// Everything else is colour 5 and the cell joins the region by hand, so colour 1 lies
			// only on its six neighbours.
			ColorSetter[,] grid = Paint(5);
			grid[x, y].isSelected = true;
			foreach (var (nx, ny) in neighbours) { grid[nx, ny].selectedColor = 1; }
			Press("color1");
			var taken = Enumerable.Range(0, 64).Select(i => (i % 8, i / 8)).Where(c => grid[c.Item1, c.Item2].isSelected);
			Assert.Equal(new[] { (0, 0), (x, y) }.Concat(neighbours).OrderBy(c => c), taken.OrderBy(c => c));
			Assert.Equal(1, Script<hexRenderer>().score);
			// A second press of the same colour takes nothing, so the score must not rise.
			Press("color1");
			Assert.Equal(1, Script<hexRenderer>().score);
		}

		// A path that winds back up the board joins in one move, on the classic and the versus board.
		foreach (var (level, button) in new[] { (2, "color1"), (5, "p1color1") })
		{
			Scenes.Open(level);
			ColorSetter[,] grid = Paint(5);
			// The path runs down column 0, across (1, 7), up column 2 to (2, 0): 1 + 7 + 1 + 7 + 1
			// = 17 cells in one press.
			for (int y = 1; y < 8; y++) { (grid[0, y].selectedColor, grid[2, y].selectedColor) = (1, 1); }
			(grid[1, 7].selectedColor, grid[2, 0].selectedColor) = (1, 1);
			Press(button);
			Assert.Equal(17, Count(cell => cell.isSelected));
		}
	}

	[Fact]
	public void ClassicLossAtTheMoveLimitDisablesTheColoursRetryStartsAfreshAndCancelLeaves()
	{
		PlayerPrefs.SetInt("playedTutorial", 1);
		// With sound off, no "sound" line may appear later.
		PlayerPrefs.SetInt("soundEffects", 0);
		Scenes.Open(2);
		// Chain gives one new cell per move, so 20 presses reach score 20 and end the game lost.
		foreach (int color in Chain(20)) { Press("color" + color); }
		Assert.Equal(20, Script<hexRenderer>().score);
		Assert.True(Script<gameOver>().gameEnd);
		Assert.False(Script<gameOver>().gameWon);
		Assert.Equal("YOU LOST!", Text("ScoreboardText"));
		Assert.All(Enumerable.Range(1, 8), i => Assert.False(Scenes.Buttons["color" + i].button.interactable));
		Assert.Equal(0, PlayerPrefs.GetInt("highScore8", 0));

		Press("retry");
		Assert.False(Script<gameOver>().gameEnd);
		// Retry leaves only the corner taken and no voids, and it restarts the clock.
		Assert.Equal((1, 0), (Count(cell => cell.isSelected), Count(cell => cell.selectedColor == 9)));
		Assert.All(Host.LiveObjects.Where(go => go.name == "Square(Clone)"), square => Assert.Equal(0, square.GetComponent<ColorSetter>().selectedColor));
		Assert.True(Scenes.Buttons["color1"].button.interactable);
		Assert.Equal("00:01", Text("gameTime"));
		Assert.DoesNotContain("sound", output.ToString());

		Scenes.Back();
		Host.Run(1);
		Assert.Equal(0, Host.LoadedLevel);
	}

	[Fact]
	public void ChallengeVoidCountFollowsEveryNewBoardAndItsCornersStayOpen()
	{
		Scenes.Open(9);
		ColorSetter[,] grid = Scenes.Grid();
		for (int board = 0; board < 20; board++)
		{
			Assert.Equal(Count(cell => cell.selectedColor == 9), Script<hexRenderer>().nullHex);
			// The cells beside both corners are never void, so neither corner is walled in.
			Assert.DoesNotContain(9, new[] { grid[1, 0], grid[0, 1], grid[10, 11], grid[11, 10] }.Select(cell => cell.selectedColor));
			WinChallenge();
			Press("retry");
			// The sixth retry shows an ad instead; the next one restarts.
			if (Script<gameOver>().gameEnd) { Press("retry"); }
		}
	}

	[Fact]
	public void VersusRefusesTheLastColoursAndKeepsTheTurnUntilALegalPick()
	{
		Scenes.Open(5);
		hexRenderer2Player hex = Script<hexRenderer2Player>();
		// In this sequence, p2 may not take p1's 3, and p1 is refused its own 3 and p2's 4. Later
		// p2 is refused 4 and 5 and then takes 6. A pick equal to either current colour keeps the
		// turn.
		foreach (var (button, player) in new[] { ("p1color3", 2), ("p2color3", 2), ("p2color4", 1), ("p1color3", 1), ("p1color4", 1), ("p1color5", 2), ("p2color4", 2), ("p2color5", 2), ("p2color6", 1) })
		{
			Press(button);
			Assert.Equal(player, hex.currentPlayer);
		}

		// Each player holds half the board: a draw.
		Scenes.Open(5);
		ColorSetter[,] grid = Scenes.Grid();
		foreach (ColorSetter cell in grid) { if (!cell.isSelected) { cell.selectedColor = 1; } }
		// Indexes 32 to 63 are rows 4 to 7, so each player ends with 32 cells.
		for (int i = 32; i < 64; i++) { (grid[i % 8, i / 8].selectedColor, grid[i % 8, i / 8].isSelected2) = (2, true); }
		Press("p1color1");
		Press("p2color3");
		Assert.Equal(("DRAW!", "DRAW!"), (Text("GameOverP1"), Text("GameOverP2")));
	}

	[Fact]
	public void ShapesAreWonInOneMoveOnceTheirPlayableCellsMatch()
	{
		foreach (var (level, playable) in new[] { (11, 91), (12, 99), (13, 94) })
		{
			Scenes.Open(level);
			Paint(1);
			Press("color1");
			Assert.True(Script<gameOverShape>().gameWon);
			Assert.Equal(playable, Count(cell => cell.isSelected));
			Assert.Equal(0, Count(cell => cell.isSelected && cell.selectedColor == 9));
			Assert.Equal("YOU WON!", Text("ScoreboardText"));
		}
	}

	[Fact]
	public void StoredRecordsStayWhenASlowerLongerWinDoesNotBeatThem()
	{
		PlayerPrefs.SetInt("highScore8", 1);
		PlayerPrefs.SetInt("bestTimeSeconds8", 1);
		Scenes.Open(2);
		// The two extra seconds and the second move make this win worse on both counts, so neither
		// record changes.
		Host.Run(2);
		Paint(1)[7, 7].selectedColor = 2;
		Press("color1");
		Press("color2");
		Assert.True(Script<gameOver>().gameWon);
		Assert.Equal(2, Script<hexRenderer>().score);
		Assert.Equal((1, 0, 1), (PlayerPrefs.GetInt("highScore8", 0), PlayerPrefs.GetInt("bestTimeMinutes8", 0), PlayerPrefs.GetInt("bestTimeSeconds8", 0)));
		Assert.Equal(("01", "00:01"), (Text("highScoreText"), Text("bestTime")));
	}

	[Fact]
	public void MenuBackButtonsReturnToTheParentGroupAndTheSupportCounterStopsAtFive()
	{
		PlayerPrefs.SetInt("playedTutorial", 1);
		foreach (var (presses, child, parent) in new[]
		{
			(new[] { "button1" }, "classicButton", "PlayButton"),
			(new[] { "button1", "button1" }, "8GreenButton", "classicButton"),
			(new[] { "button1", "button2" }, "hexagonButton", "classicButton"),
			(new[] { "button1", "button4" }, "8RedButton", "classicButton"),
			(new[] { "button2" }, "8CyanButton", "PlayButton"),
		})
		{
			PlayerPrefs.SetInt("supportScreen", 0);
			Scenes.Open(0);
			foreach (string press in presses) { Press(press); }
			Assert.Equal(-1.3f, TargetX(child));
			Press("button3");
			// Back on a child group returns the parent to -1.3 and sends the child to -7.
			Assert.Equal((-1.3f, -7f), (TargetX(parent), TargetX(child)));
		}

		// At 5, opening the menu does not raise the counter.
		PlayerPrefs.SetInt("supportScreen", 5);
		Scenes.Open(0);
		Assert.Equal(5, PlayerPrefs.GetInt("supportScreen", 0));
	}

	[Fact]
	public void TutorialMoveSoundsStopAtTheMoveLimit()
	{
		Scenes.Open(15);
		// The nineteenth move still plays its numbered sound, and the twentieth prints no
		// exception.
		foreach (int color in Chain(20)) { Press("color" + color); }
		Assert.Equal(20, Script<hexRendererTutorial>().score);
		Assert.Contains("sound move19", output.ToString());
		Assert.DoesNotContain("exception", output.ToString());
	}
}
