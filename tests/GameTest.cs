using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh, as the example does, with empty PlayerPrefs, and reads what
/// the game prints.
/// </summary>
public abstract class GameTest
{
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
    }

    protected static void StartToMenu()
    {
        Player.Start();
        Player.Wait(2);
    }

    /// <summary>From the menu through the level list to level n, its pages turned with next-levels.</summary>
    protected static void PlayLevel(int n)
    {
        StartToMenu();
        Player.Tap("Play");
        for (int page = 0; page < (n - 1) / 5; page++) Player.Tap("next-levels");
        Player.Tap("" + n);
        Player.Wait(0.1f);
    }

    /// <summary>Presses on one object, drags onto another, rests there a frame and lets go.</summary>
    protected static void Slide(string from, string to)
    {
        Input.mousePosition = Camera.main.WorldToScreenPoint(GameObject.Find(from).transform.position);
        Input.SetKey(KeyCode.Mouse0, true);
        Engine.Frame();
        Input.mousePosition = Camera.main.WorldToScreenPoint(GameObject.Find(to).transform.position);
        Player.Wait(0.04f);
        Input.SetKey(KeyCode.Mouse0, false);
        Engine.Frame();
    }

    protected static bool Active(string name) => GameObject.Find(name) != null;

    protected static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;

    protected static Tile TileAt(int column, int row) => Grid.Instance.gridTiles[column][row];

    protected static bool Found(Tile tile) => tile.tileBg.GetComponent<SpriteRenderer>().sprite == tile.tileSprites[2];

    /// <summary>The path "C,R C,R ..." along which the word stands in the grid, left to right or top to bottom.</summary>
    protected static string PathOf(string word)
    {
        for (int column = 0; column < 8; column++)
            for (int row = 0; row < 8; row++)
                foreach (var (across, down) in new[] { (1, 0), (0, 1) })
                {
                    var cells = Enumerable.Range(0, word.Length).Select(i => (column + across * i, row + down * i)).ToList();
                    if (cells.All(c => c.Item1 < 8 && c.Item2 < 8 && TileAt(c.Item1, c.Item2).TypeChar == word[cells.IndexOf(c)]))
                        return string.Join(" ", cells.Select(c => c.Item1 + "," + c.Item2));
                }
        return null;
    }

    protected static void Find(string word)
    {
        Player.Drag(PathOf(word));
        Player.Wait(0.1f);
    }
}
