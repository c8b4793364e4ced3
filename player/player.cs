// The player: does the engine's part of a Unity scene on the stand-in engine of stubs/. It adds objects with the
// game's scripts, wires their empty fields, runs frames and hands the scripts clicks, typing and drags, one command a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Player
{
    /// <summary>
    /// Assembly of script_activate: Add looks type names up here first, and Part treats field types
    /// from here as links to existing scripts.
    /// </summary>
    static readonly Assembly game = typeof(script_activate).Assembly;
    /// <summary>
    /// Engine component types that add may name by their short name when the game's assembly has
    /// none of that name.
    /// </summary>
    static readonly Type[] parts = { typeof(Text), typeof(Image), typeof(InputField), typeof(Button), typeof(AudioSource), typeof(Animator) };
    /// <summary>
    /// Scripts added since the last Wire; their null public fields stay null until then.
    /// </summary>
    readonly List<MonoBehaviour> unwired = new List<MonoBehaviour>();

    public Player()
    {
        // Engine state is static, so each new Player empties the one scene all Players share.
        Engine.Reset();
    }

    public static void Main(string[] args)
    {
        Player player = new Player();
        // Argument files are read in order, line by line; with none, standard input is read to its
        // end.
        foreach (string line in args.Length > 0 ? args.SelectMany(File.ReadLines) : Lines(Console.In))
        {
            player.Run(line);
        }
    }

    static IEnumerable<string> Lines(TextReader reader)
    {
        for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
        {
            yield return line;
        }
    }

    public IReadOnlyList<GameObject> Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            // A trailing carriage return is cut, and so are leading spaces; lines that are then
            // empty or begin with # are skipped.
            string command = line.TrimStart().TrimEnd('\r');
            if (command.Length > 0 && !command.StartsWith("#"))
            {
                // Guard prints any exception, such as a missing word or an unreadable number, and
                // the next line still runs.
                Engine.Guard(() => Command(command.Split(' '), command));
            }
        }
        return Engine.scene;
    }

    void Command(string[] words, string line)
    {
        // add and hide skip Wire, so a run of adds is wired together at the next other command,
        // and fields can find objects added after their own.
        if (words[0] == "add")
        {
            Add(words[1], words.Skip(2));
            return;
        }
        if (words[0] == "hide")
        {
            Find(words[1])?.SetActive(false);
            return;
        }
        // Every other command, even an unknown one, first wires new scripts and runs their first
        // frame.
        Wire();
        GameObject target = words[0] == "type" || words[0] == "click" || words[0] == "drag" ? Find(words[1]) : null;
        switch (words[0])
        {
            case "type":
                InputField field = target?.GetComponent<InputField>();
                if (field != null)
                {
                    // Splitting into at most three parts keeps the rest whole: type box hello
                    // world sets hello world; with no text the field becomes empty.
                    field.text = line.Split(' ', 3).ElementAtOrDefault(2) ?? "";
                }
                else if (target != null)
                {
                    Engine.Print("no InputField on " + words[1]);
                }
                break;
            case "click":
                if (target != null)
                {
                    Click(target, words[2]);
                }
                break;
            case "drag":
                if (target != null)
                {
                    Drag(target, new Vector3(Number(words[2]), Number(words[3]), 0));
                }
                break;
            case "wait":
                // Seconds become whole frames of 1/64, rounded: wait 0.5 runs 32 frames, wait
                // 0.001 runs none.
                for (int frames = (int)Math.Round(Number(words[1]) / Engine.step); frames > 0; frames--)
                {
                    Engine.Frame(Engine.step);
                }
                break;
            case "show":
                foreach (GameObject gameObject in Engine.scene)
                {
                    Engine.Print(Describe(gameObject));
                }
                break;
            default:
                Engine.Print("no command " + words[0]);
                break;
        }
    }

    static float Number(string word)
    {
        // Invariant culture reads 0.5 the same under any system locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string name)
    {
        // Inactive objects are found too; with duplicate names the earliest added wins.
        GameObject found = Engine.scene.FirstOrDefault(o => o.name == name);
        if (found == null)
        {
            Engine.Print("no object " + name);
        }
        return found;
    }

    void Add(string name, IEnumerable<string> typeNames)
    {
        GameObject gameObject = new GameObject(name);
        foreach (string typeName in typeNames)
        {
            Type type = game.GetType(typeName) ?? parts.FirstOrDefault(p => p.Name == typeName);
            if (type == null || !typeof(Component).IsAssignableFrom(type))
            {
                Engine.Print("no type " + typeName);
            }
            else if (gameObject.AddComponent(type) is MonoBehaviour script)
            {
                // Only scripts are queued for Wire; engine parts such as Text keep their defaults.
                unwired.Add(script);
            }
        }
    }

    // As a scene does: each empty public field of the added scripts gets what its name and type ask for,
    // then the first frame runs.
    void Wire()
    {
        if (unwired.Count == 0)
        {
            return;
        }
        foreach (MonoBehaviour script in unwired)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // Only null fields are filled: values the script set itself stay, and value-type
                // fields are never touched.
                if (field.GetValue(script) == null)
                {
                    field.SetValue(script, Part(field.Name, field.FieldType));
                }
            }
        }
        unwired.Clear();
        // A zero-length frame gives new scripts Awake and Start, gives each live started script
        // one Update and runs due routines, without moving the clock.
        Engine.Frame(0);
    }

    /// <summary>
    /// Sprite or AudioClip gives a new asset with the field's name; a game script type gives the
    /// first such component in the scene, or null; other non-Component, non-GameObject types give
    /// null; else the object named like the field, found or created, or its component found or
    /// added. A Text field score gets object score with a Text.
    /// </summary>
    static object Part(string name, Type type)
    {
        if (type == typeof(Sprite) || type == typeof(AudioClip))
        {
            UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        if (type.Assembly == game)
        {
            return Engine.scene.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        }
        if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
        {
            return null;
        }
        GameObject gameObject = Engine.scene.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
        if (type == typeof(GameObject))
        {
            return gameObject;
        }
        return gameObject.GetComponent(type) ?? gameObject.AddComponent(type);
    }

    static void Click(GameObject target, string methodName)
    {
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            // Only public parameterless methods match; scripts are searched in the order added,
            // and only the first match runs.
            MethodInfo method = script.GetType().GetMethod(methodName, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(script, null);
                return;
            }
        }
        Engine.Print("no method " + methodName + " on " + target.name);
    }

    static void Drag(GameObject target, Vector3 mouse)
    {
        // Set first so the handlers can read it; each drag handler runs once, then each end-drag
        // handler, each with new empty event data.
        Input.mousePosition = mouse;
        foreach (IDragHandler handler in target.GetComponents<IDragHandler>())
        {
            handler.OnDrag(new PointerEventData());
        }
        foreach (IEndDragHandler handler in target.GetComponents<IEndDragHandler>())
        {
            handler.OnEndDrag(new PointerEventData());
        }
    }

    static string Describe(GameObject gameObject)
    {
        string line = gameObject.name + (gameObject.activeSelf ? " active" : " inactive");
        foreach (Text text in gameObject.GetComponents<Text>())
        {
            // Newlines are escaped so each object stays on one output line.
            line += " text=\"" + text.text.Replace("\n", "\\n") + "\" color=" + text.color;
        }
        foreach (InputField field in gameObject.GetComponents<InputField>())
        {
            line += " input=\"" + field.text + "\"";
        }
        foreach (Image image in gameObject.GetComponents<Image>())
        {
            line += " sprite=" + image.sprite?.name;
        }
        line += " position=" + gameObject.transform.position + " scale=" + gameObject.transform.localScale;
        if (gameObject.transform.parent != null)
        {
            line += " parent=" + gameObject.transform.parent.name;
        }
        return line;
    }
}
