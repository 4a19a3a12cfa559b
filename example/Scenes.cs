/*
 * Builds the game's two scenes in code for Engine.Load, which calls these methods while it is
 * building, so no Awake runs until the whole tree exists and every field is wired. Each builder
 * starts with a camera and the Shared objects. It creates objects through Make and Button, adds
 * the game's components and points their public fields at the objects it just made. MainMenu adds
 * the menu, the level list, the hint shop and the splash screen. GameScene adds the tile template,
 * the grid with its game components, the game-over panel and the hints manager.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's two scenes, built in code with the objects, hierarchy and inspector values a Unity
/// scene would hold. Art is blank: textures and sprites carry only a name.
/// </summary>
public static class Scenes
{
    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        var go = new GameObject(name);
        // A null parent gives a null transform, so the object becomes a root.
        go.transform.parent = parent?.transform;
        go.transform.position = new Vector3(x, y, 0);
        // An inactive object, and every child under it, stays asleep and is skipped by
        // GameObject.Find and FindObjectsOfType until something calls SetActive(true).
        go.SetActive(active);
        return go;
    }

    static TextMesh Text(string name, GameObject parent) => Make(name, parent).AddComponent<TextMesh>();

    /// <summary>A tappable object resting at that scale; its box is 2 by 2 units at rest.</summary>
    static GameObject Button(string name, GameObject parent, float x, float y, float sx = 1, float sy = 1, float sz = 1)
    {
        var go = Make(name, parent, x, y);
        go.transform.localScale = new Vector3(sx, sy, sz);
        // The size is divided by the scale so the box is 2 units on each axis in world terms. At
        // scale 0.96 the size is about 2.083, and 2.083 × 0.96 = 2.
        go.AddComponent<BoxCollider>().size = new Vector3(2 / sx, 2 / sy, 2 / sz);
        return go;
    }

    static Camera MakeCamera()
    {
        var camera = Make("Main Camera").AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.orthographicSize = 20;
        return camera;
    }

    /// <summary>The objects both scenes share: the sound manager, with one AudioSource per field, and the ads.</summary>
    static void Shared()
    {
        // Each source is a child named after its field; the AudioSource stub prints that name when
        // played.
        var sounds = Make("SoundManager");
        var manager = sounds.AddComponent<SoundManager>();
        manager.buttonSound = Make("buttonSound", sounds).AddComponent<AudioSource>();
        manager.hintSound = Make("hintSound", sounds).AddComponent<AudioSource>();
        manager.wordDiscovered = Make("wordDiscovered", sounds).AddComponent<AudioSource>();
        manager.insufficientBalance = Make("insufficientBalance", sounds).AddComponent<AudioSource>();
        manager.successfulPurchase = Make("successfulPurchase", sounds).AddComponent<AudioSource>();
        Make("Ads").AddComponent<GoogleMobileAdsDemoScript>();
    }

    public static void MainMenu()
    {
        var camera = MakeCamera();
        Shared();
        // The menu starts inactive and is handed to the splash screen below as MainMenuObj.
        var menu = Make("MainMenu", active: false);
        Button("Play", menu, 0, 4);
        Button("GetHints", menu, 0, -4);

        // Inactive until MainMenu.OpenLevels activates it.
        var list = Make("Levels", active: false);
        var levels = list.AddComponent<LevelSelection>();
        levels.UICAMERA = camera;
        levels.MainMenuObj = menu;
        levels.levelNumbersTexture = new[] { new Texture { name = "lock" } };
        // Slots 0 to 50, every one filled by the loop below.
        levels.levels = new Renderer[51];
        string[] pageNames = { "OneFive", "SixTen", "ElevenFifteen", "SixteenTwenty", "TwentyOneTwentyFive" };
        // Only the first page (levels 1 to 5) starts active.
        var pages = pageNames.Select((page, p) => Make(page, list, active: p == 0)).ToArray();
        var hidden = Make("more-levels", list, active: false);
        for (int i = 0; i <= 50; i++)
        {
            // Levels 1 to 25 become buttons: level i goes on page (i-1)/5 at x = -12 +
            // 6·((i-1)%5). Level 7 lands on SixTen at x = -6. Level 0 and levels 26 to 50 are
            // plain objects under the inactive more-levels holder.
            var level = i >= 1 && i <= 25 ? Button("" + i, pages[(i - 1) / 5], -12 + 6 * ((i - 1) % 5), 8, 0.96f, 0.96f, 0.96f) : Make("level-" + i, hidden);
            levels.levels[i] = level.AddComponent<Renderer>();
            // Player.Show prints this texture name in brackets beside each level that has a box.
            levels.levels[i].material.mainTexture = new Texture { name = "level" + i };
        }
        levels.OneFive = pages[0];
        levels.SixTen = pages[1];
        levels.ElevenFifteen = pages[2];
        levels.SixteenTwenty = pages[3];
        levels.TwentyOneTwentyFive = pages[4];
        Button("next-levels", list, 12, 0, 0.96f, 0.96f, 0.96f);
        Button("prev-levels", list, -12, 0, 0.96f, 0.96f, 0.96f);
        Button("Back", list, -12, -10);
        Button("MyCollection", list, 12, -10, 12.04461f, 3.433363f, 0.4696756f);
        levels.ComingSoonObj = Make("ComingSoon", list, active: false);
        Button("cs-yes", levels.ComingSoonObj, 0, -16);
        levels.CollectionManagerObj = Make("Collection", list, active: false);
        // Once activated, its LoadingScreen.Start asks for GameScene, which Engine swaps in at the
        // end of that frame.
        levels.LoadingScreen = Make("LoadingScreen", active: false);
        levels.LoadingScreen.AddComponent<LoadingScreen>();

        var shop = Make("GetMoreHints", active: false);
        var hints = shop.AddComponent<GetMoreHints>();
        hints.UICAMERA = camera;
        hints.CurrentHints = Text("CurrentHints", shop);
        Button("SocialMedia", shop, 12, 12);
        // GetHint1 to GetHint4 sit at y = 6, 0, -6 and -12.
        for (int i = 1; i <= 4; i++) Button("GetHint" + i, shop, 12, 12 - 6 * i);
        hints.ConfirmPurchase = Make("ConfirmPurchase", shop, active: false);
        // Two objects share the name confirm-no. GameObject.Find returns the first active one, so
        // Player.Tap reaches the one whose panel is showing. If both panels are active, it reaches
        // this earlier one.
        Button("confirm-yes", hints.ConfirmPurchase, -6, -16);
        Button("confirm-no", hints.ConfirmPurchase, 0, -16);
        hints.InsufficientBalance = Make("InsufficientBalance", shop, active: false);
        Button("confirm-no", hints.InsufficientBalance, 6, -16);

        var splash = Make("SplashScreen").AddComponent<SplashScreen>();
        // The splash object holds itself as its SplashScreenObj.
        splash.SplashScreenObj = splash.gameObject;
        splash.MainMenuObj = menu;
        var mainMenu = menu.AddComponent<MainMenu>();
        mainMenu.UICAMERA = camera;
        mainMenu.LevelSelectionObj = list;
        mainMenu.GetMoreHintsObj = shop;
    }

    public static void GameScene()
    {
        var camera = MakeCamera();
        Shared();
        Make("PokedexManager").AddComponent<PokedexManager>();

        // The template sits under the inactive Prefabs holder, so its Tile never wakes and
        // searches skip it. An Instantiate copy is made at the root with the Tile's own active
        // flag, so the copy is active.
        var tile = Make("Tile", Make("Prefabs", active: false)).AddComponent<Tile>();
        tile.letter = tile.gameObject.AddComponent<TextMesh>();
        tile.tileBg = Make("TileBg", tile.gameObject);
        tile.tileSprites = new[] { new Sprite { name = "normal" }, new Sprite { name = "selected" }, new Sprite { name = "found" } };
        // Tiles start on sprite 0; Player.Show upper-cases a letter whose tile shows sprite 2.
        tile.tileBg.AddComponent<SpriteRenderer>().sprite = tile.tileSprites[0];

        var level = Make("GameLevel");
        var view = Make("GameView", level);
        var game = Make("Game", view);
        var grid = game.AddComponent<Grid>();
        var wordGame = game.AddComponent<WordGame>();
        game.AddComponent<WordData>();
        game.AddComponent<InputController>().game = wordGame;
        grid.gridTileGO = tile.gameObject;
        // Tile.UpdateData puts column c at x = c·2.4 - 6.4 and row r at y = 8 - r·2.4, so this 8
        // by 8 grid spans x from -6.4 to 10.4 and y from 8 to -8.8.
        grid.ROWS = 8;
        grid.COLUMNS = 8;
        grid.GRID_OFFSET_X = 6.4f;
        grid.GRID_OFFSET_Y = 8;
        grid.pokemonOne = Text("Word1", level);
        grid.pokemonTwo = Text("Word2", level);
        grid.pokemonThree = Text("Word3", level);
        grid.HintsFin = Make("HintsFin", level);
        grid.text1 = Make("text1", level);
        grid.text2 = Make("text2", level);
        grid.text3 = Make("text3", level);
        foreach (var text in new[] { grid.text1, grid.text2, grid.text3 }) text.AddComponent<ParticleSystem>();

        // The game's buttons rest at the scale their release tweens restore.
        GameObject GameButton(string name, GameObject parent, float x, float y) => Button(name, parent, x, y, 8.360942f, 7.115695f, 1.185949f);
        var over = Make("GameOver", level, active: false);
        wordGame.GameLevel = level;
        wordGame.GameView = view;
        wordGame.GameOverObj = over;
        wordGame.NextLevelBtn = GameButton("NextLevel-go", over, 10, -15);
        wordGame.gridCamera = camera;
        wordGame.wordLabel = Text("WordLabel", level);
        // No field holds these two; they are reached only through their names, as Player.Tap does.
        GameButton("Refresh-back-go", over, -10, -15);
        GameButton("Home-go", over, 0, -15);
        string[] buttons = { "Hint1", "Hint2", "Refresh-back", "Home", "BackToLevels", "Instructions" };
        // Six buttons along y = 14 from x = -14 (Hint1) to x = 16 (Instructions), 6 units apart.
        for (int i = 0; i < buttons.Length; i++) GameButton(buttons[i], level, -14 + 6 * i, 14);

        var hints = Make("HintsManager").AddComponent<HintsManager>();
        hints.UICAMERA = camera;
        hints.GameLevel = level;
        hints.Hints0Text = Text("Hints0", level);
        hints.Hints1Text = Text("Hints1", level);
        hints.Hints2Text = Text("Hints2", level);
        hints.HintsTotalText = Text("HintsTotal", level);
        hints.LevelNumber = Text("LevelNumber", level);
        hints.LvlNoGameOver = Text("LvlNoGameOver", over);
        // A root object, inactive, holding four instruction pages and their three buttons.
        hints.InstructionsObj = Make("InstructionsPanel", active: false);
        hints.InstructOne = Make("ins-1", hints.InstructionsObj);
        hints.InstructTwo = Make("ins-2", hints.InstructionsObj);
        hints.InstructThree = Make("ins-3", hints.InstructionsObj);
        hints.InstructFour = Make("ins-4", hints.InstructionsObj);
        Button("prev-ins", hints.InstructionsObj, -10, -18, 0.96f, 0.96f, 0.96f);
        Button("next-ins", hints.InstructionsObj, 0, -18, 0.96f, 0.96f, 0.96f);
        Button("btn-cross-ins", hints.InstructionsObj, 10, -18, 0.96f, 0.96f, 0.96f);
    }
}
