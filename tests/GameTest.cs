using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one set of preferences, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from empty PlayerPrefs, with what the game prints kept in output.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	public void Dispose() { Console.SetOut(console); }

	/// <summary>Taps a button that must be enabled, then runs a second of frames.</summary>
	protected static void Press(string name)
	{
		Assert.True(Scenes.Press(name), name + " is disabled");
		Host.Run(1);
	}

	protected static T Script<T>() where T : Component { return Scenes.Game.GetComponent<T>(); }

	protected static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	protected static float TargetX(string name) { return GameObject.Find(name).GetComponent<movementController>().targetX; }

	/// <summary>Gives every cell outside the region and the voids that colour.</summary>
	protected static ColorSetter[,] Paint(int color)
	{
		ColorSetter[,] grid = Scenes.Grid();
		foreach (ColorSetter cell in grid)
		{
			if (!cell.isSelected && cell.selectedColor != 9) { cell.selectedColor = color; }
		}
		return grid;
	}

	protected static int Count(Func<ColorSetter, bool> match)
	{
		int count = 0;
		foreach (ColorSetter cell in Scenes.Grid()) { if (match(cell)) { count++; } }
		return count;
	}

	/// <summary>
	/// Walls the board with colour 9 but for a path of single cells from the corner, along the top,
	/// down the right side and back along the bottom, in three colours by turn, so each move takes
	/// one cell. Returns the colour of each step.
	/// </summary>
	protected static int[] Chain(int length)
	{
		ColorSetter[,] grid = Scenes.Grid();
		int width = grid.GetLength(0), height = grid.GetLength(1);
		foreach (ColorSetter cell in grid) { if (!cell.isSelected) { cell.selectedColor = 9; } }
		var path = new List<(int x, int y)>();
		for (int x = 1; x < width; x++) { path.Add((x, 0)); }
		for (int y = 1; y < height; y++) { path.Add((width - 1, y)); }
		for (int x = width - 2; x >= 0; x--) { path.Add((x, height - 1)); }
		int[] colors = new int[length];
		for (int step = 0; step < length; step++)
		{
			colors[step] = 1 + step % 3;
			grid[path[step].x, path[step].y].selectedColor = colors[step];
		}
		return colors;
	}

	/// <summary>Moves a challenge board's voids to its end, so every other cell can be reached, and takes it in one move.</summary>
	protected static void WinChallenge()
	{
		ColorSetter[,] grid = Scenes.Grid();
		int size = grid.GetLength(0), voids = Count(cell => cell.selectedColor == 9);
		for (int i = 1; i < size * size; i++) { grid[i % size, i / size].selectedColor = i >= size * size - voids ? 9 : 1; }
		Press("color1");
		Assert.True(Script<gameOver>().gameWon);
	}

	/// <summary>Fills the board with colour 1 and takes it in one move, on a classic board.</summary>
	protected static void WinClassic()
	{
		Paint(1);
		Press("color1");
		Assert.True(Script<gameOver>().gameEnd);
	}
}
