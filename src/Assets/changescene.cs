/*
 * Switches between the game's scenes by name and records a readable label for the loaded one in
 * the static current_scene. The instance methods serve component references. The static variants
 * let other scripts, such as the BSOD and shutdown screens, change scene without holding an
 * instance.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class script_changescene : MonoBehaviour
{
    public DiscordRpc.RichPresence presence = new DiscordRpc.RichPresence();

    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {

    }
    
    // BUTTON FUNCTIONS

    public void changescene_simulation()
    {
        SceneManager.LoadScene ("Simulation");
        current_scene = "Simulation";
    }

    public void changescene_settings()
    {
        SceneManager.LoadScene ("Settings");
        current_scene = "Settings";
    }

    public static void static_changescene_mainmenu()
    {
        SceneManager.LoadScene ("Main Menu");
        current_scene = "Main Menu";
    }

    public void changescene_mainmenu()
    {
        SceneManager.LoadScene ("Main Menu");
        current_scene = "Main Menu";
    }

    public static void static_changescene_bsod()
    {
        SceneManager.LoadScene ("BSOD");
        current_scene = "BSOD";
    }

     public void changescene_bsod()
    {
        SceneManager.LoadScene ("BSOD");
        current_scene = "BSOD";
    }

    public void changescene_matrix()
    {
        SceneManager.LoadScene ("Matrix");
        current_scene = "Matrix";
    }

    public static void changescene_000()
    {
        SceneManager.LoadScene("zero_zero_zero");
        // The stored label differs from the loaded scene's name, so current_scene cannot be passed
        // back to LoadScene to reload this scene.
        current_scene = "000.exe";
    }

    public void changescene_shuttingdown()
    {
        SceneManager.LoadScene("Shutdown");
        current_scene = "Shutting down...";
    }
    /// <summary>
    /// Starts as Main Menu, matching the first screen. It changes only through these methods, so a
    /// scene loaded any other way keeps the previous label.
    /// </summary>
    public static string current_scene = "Main Menu";
}
