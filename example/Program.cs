// The host's part of Unity for this game: loads level 0, then runs the game one frame at a time on
// a fixed clock, reading one command a line from standard input until it ends (see README.md).
// Levels.cs builds each level's objects, as Unity would load them from the scenes.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Start();
        Run(Console.In);
    }

    public static void Start()
    {
        Engine.builder = Levels.Build;
        Engine.Load(0);
        PrintLevel();
    }

    /// <summary>Runs the commands, one a line, until the input ends.</summary>
    public static void Run(TextReader input)
    {
        string line;
        while ((line = input.ReadLine()) != null)
        {
            var word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (word.Length == 0) continue;
            string rest = string.Join(" ", word.Skip(1));
            float x = 0, y = 0;
            Vector2 at;
            GameObject animated = word.Length == 3 ? GameObject.Find(word[1]) : null;
            if (word[0] == "tap" && word.Length == 3 && Number(word[1], out x) && Number(word[2], out y))
                Tap(new Vector2(x, y));
            else if (word[0] == "tap" && Centre(rest, out at))
                Tap(at);
            else if (word[0] == "drag" && word.Length == 4 && Centre(word[1], out at) && Number(word[2], out x) && Number(word[3], out y))
                Drag(at, new Vector2(x, y));
            else if (word[0] == "event" && animated != null && animated.GetComponent<Animator>() != null)
                animated.SendMessage(word[2]);
            else if (word[0] == "wait" && word.Length == 2 && Number(word[1], out x))
                for (int frame = (int)Math.Round(x / Engine.frameTime); frame > 0; frame--) Frame();
            else if (line.Trim() == "show")
                Show();
            else
                Console.WriteLine("unknown command or object: " + line);
        }
    }

    static bool Number(string text, out float value)
    {
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    /// <summary>The screen point at the centre of an active object, or of a GUI button by its label.</summary>
    /// <summary>The screen point at the centre of an active object, or of a GUI button by its label.</summary>
    static bool Centre(string name, out Vector2 at)
    {
        var target = GameObject.Find(name);
        if (target != null)
        {
            var screen = Camera.main.WorldToScreenPoint(target.transform.position);
            at = new Vector2(screen.x, screen.y);
            return true;
        }
        var button = GUI.shown.FirstOrDefault(c => c.kind == "button" && c.text == name);
        at = new Vector2(button.rect.x + button.rect.width / 2, Screen.height - button.rect.y - button.rect.height / 2);
        return button.text != null;
    }

    static void Tap(Vector2 at)
    {
        Frame(new Touch { position = at, phase = TouchPhase.Began });
        Frame(new Touch { position = at, phase = TouchPhase.Ended });
        Frame();
    }

    static void Drag(Vector2 from, Vector2 to)
    {
        const int steps = 5;
        Frame(new Touch { position = from, phase = TouchPhase.Began });
        for (int i = 1; i <= steps; i++)
        {
            var at = new Vector2(from.x + (to.x - from.x) * i / steps, from.y + (to.y - from.y) * i / steps);
            Frame(new Touch { position = at, phase = TouchPhase.Moved });
        }
        Frame(new Touch { position = to, phase = TouchPhase.Ended });
        Frame();
    }

    static void Frame(params Touch[] touches)
    {
        int level = Engine.level;
        Input.touches = touches;
        Engine.Frame();
        if (Engine.level != level) PrintLevel();
    }

    static void PrintLevel()
    {
        Console.WriteLine("level " + Engine.level + ": " + string.Join(", ", Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
    }

    static void Show()
    {
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            var renderer = o.GetComponent<SpriteRenderer>();
            if (renderer == null || renderer.sprite == null)
            {
                Console.WriteLine("  " + o.name);
                continue;
            }
            var texture = renderer.sprite.texture;
            int clear = texture.GetPixels(0, 0, texture.width, texture.height).Count(c => c.a == 0);
            Console.WriteLine("  " + o.name + ": sprite \"" + renderer.sprite.name + "\", " + clear + " of " + texture.width * texture.height + " pixels see-through");
        }
        foreach (var control in GUI.shown) Console.WriteLine("  GUI " + control.kind + ": " + control.text);
    }
}
