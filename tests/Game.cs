// What the tests share: each starts from a fresh scene of the player, with the scripts' statics as the game starts them,
// and reads back the scene's objects and the printed lines.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so every test begins with restored statics, a new
/// Player and its own output capture.
/// </summary>
public abstract class Game
{
    /// <summary>
    /// Taken once, before any test runs its body, from every static field in the game scripts'
    /// assembly; constants and readonly fields are left out because they cannot be written back.
    /// </summary>
    static readonly (FieldInfo field, object value)[] start = typeof(script_activate).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    protected static readonly string[] desktop = { "add canvas", "add window", "add errorspawner error_spawn", "add activation script_inputfield" };
    readonly StringWriter printed = new StringWriter();
    readonly Player player;

    protected Game()
    {
        // These statics are shared by all tests, which is why the assembly attribute runs the
        // tests one at a time.
        foreach ((FieldInfo field, object value) in start)
        {
            field.SetValue(null, value);
        }
        player = new Player();
        // Everything the game prints lands in this writer, which Printed and Played read back.
        Engine.output = printed;
    }

    protected void Run(params string[] lines) => player.Run(lines);

    protected string[] Printed => printed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// A printed line "play: bonzi_joke" becomes "bonzi_joke".
    /// </summary>
    protected string[] Played => Printed.Where(l => l.StartsWith("play: ")).Select(l => l.Substring(6)).ToArray();

    /// <summary>
    /// Returns null when no object has the name, which tests use to check that an object was
    /// destroyed.
    /// </summary>
    protected static GameObject Object(string name) => Engine.scene.FirstOrDefault(o => o.name == name);

    protected static GameObject[] All(string name) => Engine.scene.Where(o => o.name == name).ToArray();

    protected static string Text(string name) => Object(name).GetComponent<Text>().text;

    protected static string Sprite(string name) => Object(name).GetComponent<Image>().sprite.name;
}
