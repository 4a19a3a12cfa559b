using System;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: registers the scenes, loads "MainMenu", runs frames and turns
/// commands read from standard input into taps, drags and keys. The tests drive the game through
/// the same public calls.
/// </summary>
public static class Player
{
    /// <summary>Registers the scenes, loads "MainMenu" and shows its first frame.</summary>
    public static void Start()
    {
        Engine.scenes["MainMenu"] = Scenes.MainMenu;
        Engine.scenes["GameScene"] = Scenes.GameScene;
        Engine.Load("MainMenu");
        Engine.Frame();
    }

    /// <summary>Mouse down on the active object's screen point for one frame, up the next.</summary>
    public static void Tap(string name)
    {
        var target = GameObject.Find(name);
        if (target == null)
        {
            Console.WriteLine("no active object " + name);
            return;
        }
        Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
        Key(KeyCode.Mouse0);
    }

    /// <summary>Down on the first tile of "C,R C,R ...", one frame on each next tile, up on the last.</summary>
    public static void Drag(string path)
    {
        var cells = path.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(cell => cell.Split(',').Select(int.Parse).ToArray()).ToList();
        Input.SetKey(KeyCode.Mouse0, true);
        foreach (var cell in cells)
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(Grid.Instance.gridTiles[cell[0]][cell[1]].transform.position);
            Engine.Frame();
        }
        Input.SetKey(KeyCode.Mouse0, false);
        Engine.Frame();
    }

    /// <summary>The key down for one frame, up the next.</summary>
    public static void Key(KeyCode key)
    {
        Input.SetKey(key, true);
        Engine.Frame();
        Input.SetKey(key, false);
        Engine.Frame();
    }

    public static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Engine.Frame();
    }

    /// <summary>The scene's name, its texts, the grid (found letters in upper case) and the active buttons.</summary>
    public static string Show()
    {
        var text = new StringBuilder(Engine.sceneName + "\n");
        foreach (var label in UnityEngine.Object.FindObjectsOfType<TextMesh>().Where(t => t.GetComponent<Tile>() == null))
            text.Append(label.name + ": " + label.text + "\n");
        var grid = UnityEngine.Object.FindObjectsOfType<Grid>().FirstOrDefault();
        for (int row = 0; grid != null && row < grid.ROWS; row++)
        {
            var letters = grid.gridTiles.Select(column => column[row]).Select(tile =>
                tile.tileBg.GetComponent<SpriteRenderer>().sprite == tile.tileSprites[2] ? char.ToUpper(tile.TypeChar) : tile.TypeChar);
            text.Append(string.Join(" ", letters) + "\n");
        }
        var buttons = UnityEngine.Object.FindObjectsOfType<BoxCollider>().Select(box =>
            box.name + (box.GetComponent<Renderer>()?.material.mainTexture is Texture texture ? "[" + texture.name + "]" : ""));
        return text.Append("buttons: " + string.Join(" ", buttons)).ToString();
    }

    static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', 2);
            if (words[0] == "") continue;
            Console.WriteLine("> " + line.Trim());
            string argument = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "tap": Tap(argument); break;
                case "drag": Drag(argument); break;
                case "key": Key(Enum.Parse<KeyCode>(argument)); break;
                case "wait": Wait(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture)); break;
                case "show": Console.WriteLine(Show()); break;
                default: Console.WriteLine("commands: tap NAME, drag C,R C,R ..., key NAME, wait SECONDS, show"); break;
            }
        }
        PlayerPrefs.Save();
    }
}
