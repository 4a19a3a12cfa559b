/*
 * Plays the word grid scene as a player would. Each test starts afresh through GameTest and
 * reaches a level from the menu with PlayLevel. It then drags across tiles given as column,row
 * pairs, taps buttons, or calls Grid and WordGame members directly. The checks read the text and
 * presence of named objects, tile sprites, saved PlayerPrefs values and the lines the game prints.
 * Level 1 is expected to hold IVYSAUR, METAPOD and ZUBAT.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameSceneTests : GameTest
{
    public static TheoryData<int> Levels => new TheoryData<int>(Enumerable.Range(1, 25));

    [Theory]
    [MemberData(nameof(Levels))]
    public void EachLevelStartsWithItsThreeNamesInTheGrid(int level)
    {
        // Unlocks all 25 levels; PlayLevel turns (n - 1) / 5 pages, so level 25 needs 4 taps on
        // next-levels.
        PlayerPrefs.SetInt("highestLevel", 25);
        PlayLevel(level);
        Assert.Equal("LEVEL " + level, Text("LevelNumber"));
        Assert.Equal("20", Text("HintsTotal"));
        // PathOf only finds runs left to right or top to bottom, so each name of the level has to
        // lie that way.
        Assert.All(Grid.Instance.pokemons, name => Assert.NotNull(PathOf(name)));
    }

    [Fact]
    public void DraggingOverANameMarksItFound()
    {
        PlayLevel(1);
        Player.Drag("1,4 2,4 3,4 4,4 5,4 6,4 7,4");
        Assert.Equal("IVYSAUR", Text("Word1"));
        Assert.All(Enumerable.Range(1, 7), column => Assert.True(Found(TileAt(column, 4))));
        Player.Wait(0.1f);
        Assert.Contains("sound: wordDiscovered", output.ToString());
    }

    [Fact]
    public void ShortDiagonalOrJumpingDragsFindNothing()
    {
        PlayLevel(1);
        // IV is no name, yet Word1 still shows the dragged letters, and the second tile shows
        // sprite 1 rather than the found sprite 2.
        Player.Drag("1,4 2,4");
        Assert.Equal("IV", Text("Word1"));
        Assert.Same(TileAt(1, 4).tileSprites[1], TileAt(2, 4).tileBg.GetComponent<SpriteRenderer>().sprite);
        // The step to 3,5 leaves the run and adds no letter; 3,4 then continues it, so the drag
        // reads IVY.
        Player.Drag("1,4 2,4 3,5 3,4");
        Assert.Equal("IVY", Text("Word1"));
        // Column 3 is skipped, so the run ends at 2,4 and the tiles after the gap add nothing.
        Player.Drag("1,4 2,4 4,4 5,4 6,4 7,4");
        Assert.Equal("IV", Text("Word1"));
        Assert.DoesNotContain(Grid.Instance.tiles, Found);
    }

    [Fact]
    public void FindingAllThreeNamesEndsTheLevel()
    {
        PlayLevel(1);
        Find("ivysaur");
        Find("metapod");
        Find("zubat");
        // Points go from 0 to 19, highestLevel rises to 2, and currentLevel stays at the level
        // just won.
        Assert.Equal(19, PlayerPrefs.GetInt("points"));
        Assert.Equal(2, PlayerPrefs.GetInt("highestLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
        Assert.True(Active("GameOver"));
        Assert.False(Active("GameView"));
        Assert.True(Active("NextLevel-go"));
        Assert.Contains("ad: interstitial shown", output.ToString());
        // A long frame runs several physics steps before Update hides the grid.
        typeof(Grid).GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid.Instance, null);
        // The extra physics step must not pay again, raise the level again or show a second
        // interstitial ad.
        Assert.Equal(19, PlayerPrefs.GetInt("points"));
        Assert.Equal(2, PlayerPrefs.GetInt("highestLevel"));
        Assert.Single(Regex.Matches(output.ToString(), "ad: interstitial shown"));
    }

    [Fact]
    public void TheLastLevelHidesNextLevel()
    {
        PlayerPrefs.SetInt("highestLevel", 25);
        PlayLevel(25);
        foreach (var name in Grid.Instance.pokemons) Find(name);
        Assert.True(Active("Home-go"));
        Assert.False(Active("NextLevel-go"));
    }

    [Fact]
    public void ANameFoundTwiceCountsOnce()
    {
        PlayLevel(1);
        Find("ivysaur");
        // The second drag over IVYSAUR must not count as another name, so the level still runs
        // after METAPOD fills Word2.
        Find("ivysaur");
        Find("metapod");
        Assert.Equal("METAPOD", Text("Word2"));
        Assert.False(Active("GameOver"));
        Find("zubat");
        Assert.True(Active("GameOver"));
    }

    [Fact]
    public void ProgressIsSavedOnlyAboveTheHighest()
    {
        // Winning level 1 unlocks level 2, which is not above the saved 5, so highestLevel is left
        // alone.
        PlayerPrefs.SetInt("highestLevel", 5);
        PlayLevel(1);
        foreach (var name in Grid.Instance.pokemons) Find(name);
        Assert.Equal(5, PlayerPrefs.GetInt("highestLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
    }

    [Fact]
    public void HintsRevealHalfANameThenTheNextNameThenOneMoreLetter()
    {
        PlayLevel(1);
        // A name's first hint shows half its letters, rounded down: IVYSAUR's 7 letters give 3,
        // METAPOD also 3, and ZUBAT's 5 give 2. The fourth tap returns to the first name and adds
        // one letter, giving IVYS, so 20 - 4 = 16 hints remain.
        Player.Tap("Hint1");
        Assert.Equal("IVY", Text("Hints0"));
        Player.Tap("Hint1");
        Assert.Equal("MET", Text("Hints1"));
        Player.Tap("Hint1");
        Player.Tap("Hint1");
        Assert.Equal("ZU", Text("Hints2"));
        Assert.Equal("IVYS", Text("Hints0"));
        Assert.Equal(16, PlayerPrefs.GetInt("HintsLeft"));
        Assert.Equal("16", Text("HintsTotal"));
        // A press that starts on Home and is let go over Hint1 must not count as a tap on Hint1.
        Slide("Home", "Hint1");
        Assert.Equal(16, PlayerPrefs.GetInt("HintsLeft"));
    }

    [Fact]
    public void NoHintsLeftRevealsNothing()
    {
        // A saved 0 must stay 0, not be taken for a missing value and replaced by the starting 20.
        PlayerPrefs.SetInt("HintsLeft", 0);
        PlayLevel(1);
        Player.Tap("Hint1");
        Assert.Equal("", Text("Hints0"));
        Assert.Equal(0, PlayerPrefs.GetInt("HintsLeft"));
    }

    [Fact]
    public void HintsSkipFoundNamesAndCostNothingWhenNothingIsLeft()
    {
        PlayLevel(1);
        Find("ivysaur");
        Player.Tap("Hint1");
        Assert.Equal("MET", Text("Hints1"));
        Find("metapod");
        // With METAPOD found, these four taps go to ZUBAT (ZU, ZUB, ZUBA, ZUBAT), leaving 20 - 1 -
        // 4 = 15 hints.
        for (int i = 0; i < 4; i++) Player.Tap("Hint1");
        Assert.Equal("ZUBAT", Text("Hints2"));
        Assert.Equal(15, PlayerPrefs.GetInt("HintsLeft"));
        Player.Tap("Hint1");
        Assert.Equal(15, PlayerPrefs.GetInt("HintsLeft"));
    }

    [Fact]
    public void GameOverButtonsPlayOnReplayAndGoHome()
    {
        PlayLevel(1);
        foreach (var name in Grid.Instance.pokemons) Find(name);
        Player.Tap("NextLevel-go");
        Player.Wait(0.1f);
        Assert.Equal("LEVEL 2", Text("LevelNumber"));
        Assert.Equal("kakuna", Grid.Instance.pokemons[0]);
        Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
        foreach (var name in Grid.Instance.pokemons) Find(name);
        Player.Tap("Refresh-back-go");
        Player.Wait(0.1f);
        Assert.Equal("LEVEL 2", Text("LevelNumber"));
        Assert.True(Active("GameView"));
        foreach (var name in Grid.Instance.pokemons) Find(name);
        // Home-go loads MainMenu with showMenu set, and the 2 second splash runs again before Play
        // shows.
        Player.Tap("Home-go");
        Assert.Equal("MainMenu", Engine.sceneName);
        Assert.Equal("true", PlayerPrefs.GetString("showMenu"));
        Player.Wait(2.1f);
        Assert.True(Active("Play"));
    }

    [Fact]
    public void BackToLevelsAndTheBackKeyOpenTheLevelList()
    {
        PlayLevel(1);
        Player.Tap("BackToLevels");
        Assert.Equal("MainMenu", Engine.sceneName);
        Assert.Equal("true", PlayerPrefs.GetString("showLevels"));
        Player.Wait(2.1f);
        Assert.True(Active("Levels"));
        PlayerPrefs.SetString("showLevels", "false");
        Player.Tap("1");
        Player.Wait(0.1f);
        Player.Key(KeyCode.Escape);
        Assert.Equal("MainMenu", Engine.sceneName);
        Assert.Equal("true", PlayerPrefs.GetString("showLevels"));
    }

    [Fact]
    public void InstructionsPageThroughAndClose()
    {
        PlayLevel(1);
        Player.Tap("Instructions");
        Assert.True(Active("ins-1"));
        Assert.False(Active("GameLevel"));
        Player.Tap("next-ins");
        Player.Tap("next-ins");
        Assert.True(Active("ins-3"));
        Assert.False(Active("ins-1") || Active("ins-2"));
        Player.Tap("prev-ins");
        Assert.True(Active("ins-2"));
        Player.Tap("btn-cross-ins");
        Assert.True(Active("GameLevel"));
        Assert.False(Active("InstructionsPanel"));
    }

    [Fact]
    public void CollapseGridMovesEmptiedTilesToTheTop()
    {
        PlayLevel(1);
        var column = Grid.Instance.gridTiles[3].ToList();
        column[2].gameObject.SetActive(false);
        column[5].gameObject.SetActive(false);
        Grid.Instance.CollapseGrid();
        // Hidden tiles go to the top, the lower one first (row 5, then row 2), and the rest keep
        // their order: 0, 1, 3, 4, 6, 7.
        var expected = new[] { 5, 2, 0, 1, 3, 4, 6, 7 }.Select(row => column[row]).ToList();
        Assert.Equal(expected, Grid.Instance.gridTiles[3]);
        for (int row = 0; row < 8; row++)
        {
            // Each tile's row field and y position, 8 - row * Tile.size to 3 places, must follow
            // its new index.
            Assert.Equal(row, expected[row].row);
            Assert.Equal(8 - row * Tile.size, expected[row].transform.position.y, 3);
        }
    }

    [Fact]
    public void TileCloseToPointFindsEachTileAndNoneOutsideTheGrid()
    {
        PlayLevel(1);
        var game = WordGame.Instance;
        foreach (var tile in Grid.Instance.tiles)
            Assert.Same(tile, game.TileCloseToPoint(Camera.main.WorldToScreenPoint(tile.transform.position)));
        // Points a little past the bottom-right and top-left corners still give the corner tiles,
        // while x = 13 gives no tile.
        Assert.Same(TileAt(7, 7), game.TileCloseToPoint(Camera.main.WorldToScreenPoint(new Vector3(12.6f, -11f, 0))));
        Assert.Same(TileAt(0, 0), game.TileCloseToPoint(Camera.main.WorldToScreenPoint(new Vector3(-7.5f, 9.1f, 0))));
        Assert.Null(game.TileCloseToPoint(Camera.main.WorldToScreenPoint(new Vector3(13f, 0, 0))));
        Player.Tap("Hint2");
        Assert.DoesNotContain("Exception", output.ToString());
    }
}
