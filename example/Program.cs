/*
 * Runs the game from the console: opens level 0, runs a second of frames, prints the screen, then
 * reads commands until input ends or a script asks to quit. A button's name presses it, "back"
 * holds Cancel and "wait N" runs N seconds, and each is followed by a fresh print. An unknown word
 * only lists the buttons. PrintState reads the live objects and the board grid, which Scenes
 * rebuilds on every level load.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: loads the scenes, runs frames, takes typed commands (a button's name presses it,
/// "back" holds Cancel for a frame, "wait N" runs N seconds) and prints what the screen holds.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Open();
		// One second is exactly 32 frames, because FrameTime 1/32 adds up to 1 with no rounding.
		Host.Run(1);
		PrintState();
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) { continue; }
			// Button names are checked first and keys are case-sensitive, so "Back" presses the
			// shape levels' Back button while "back" holds Cancel.
			if (Scenes.Buttons.ContainsKey(words[0]))
			{
				Console.WriteLine(Scenes.Press(words[0]) ? "pressed " + words[0] : words[0] + " is disabled");
				Host.Run(1);
			}
			else if (words[0] == "back")
			{
				Scenes.Back();
				Host.Run(1);
			}
			else if (words[0] == "wait" && words.Length > 1 && float.TryParse(words[1], out float seconds))
			{
				Host.Run(seconds);
			}
			else
			{
				Console.WriteLine("buttons: " + string.Join(" ", Scenes.Buttons.Keys) + "; or back, wait N");
				continue;
			}
			PrintState();
		}
	}

	static void PrintState()
	{
		if (Host.QuitRequested)
		{
			Console.WriteLine("quit");
			return;
		}
		var live = Host.LiveObjects;
		// Only the red channel is compared, so the scenes' dark 0.1 prints dark and their light
		// 0.95 prints light.
		Console.WriteLine("background " + (Camera.main.backgroundColor.r < 0.5f ? "dark" : "light"));
		ColorSetter[,] grid = Scenes.Grid();
		if (grid != null)
		{
			// Each cell is its colour digit, then * in player one's region, + in player two's.
			for (int y = 0; y < grid.GetLength(1); y++)
			{
				// Each printed line is one row, read across the columns. A cell of colour 3 in
				// player one's region prints "3*", and one outside both regions prints "3 ".
				Console.WriteLine(string.Concat(Enumerable.Range(0, grid.GetLength(0)).Select(x =>
					grid[x, y].selectedColor + (grid[x, y].isSelected ? "*" : grid[x, y].isSelected2 ? "+" : " "))));
			}
			Console.WriteLine("hexes " + live.First(go => go.name.StartsWith("HEX") && go.name.EndsWith("(Clone)")).name);
			var bar = live.Where(go => go.name == "Square(Clone)").Select(go => go.GetComponent<ColorSetter>().selectedColor);
			if (bar.Any()) { Console.WriteLine("move bar " + string.Concat(bar)); }
		}
		foreach (GameObject go in live.Where(go => go.GetComponent<TextMesh>() != null))
		{
			Console.WriteLine(go.name + ": " + go.GetComponent<TextMesh>().text);
		}
		Print("disabled", Scenes.Buttons.Where(b => !b.Value.button.interactable).Select(b => b.Key));
		// With the limits |x| < 4 and |y| < 6, the main menu's first group at x ±1.3 counts as on
		// screen, and the other groups at x ±7 do not.
		Print("on screen", live.Where(go => go.GetComponent<movementController>() != null
			&& Math.Abs(go.transform.position.x) < 4 && Math.Abs(go.transform.position.y) < 6).Select(go => go.name));
		Print("indicators", live.Where(go => go.GetComponent<ColorSetter>() != null && !go.name.EndsWith("(Clone)"))
			.Select(go => go.name + "=" + go.GetComponent<ColorSetter>().selectedColor));
		Print("hint opacity", live.Where(go => go.GetComponent<opacityController>() != null)
			.Select(go => go.name + "=" + go.GetComponent<opacityController>().targetOpacity));
		Console.WriteLine("camera target " + Camera.main.GetComponent<cameraAnimator>().targetX);
	}

	static void Print(string label, System.Collections.Generic.IEnumerable<string> items)
	{
		if (items.Any()) { Console.WriteLine(label + ": " + string.Join(" ", items)); }
	}
}
