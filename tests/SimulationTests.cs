// The Simulation scene's jobs: error windows, the activation box, the error template, the desktop's windows and memes.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SimulationTests : Game
{
    /// <summary>
    /// These are the only dialogue lines the zorvik moderator template may show.
    /// </summary>
    static readonly string[] moderatorLines = { "Hey! No posting NSFW!", "Stop right there spammer!", "You get a warning!\nYou get a warning!\nYou get a warning!\nYou get a warning!\nEverybody gets a warning!", "SORRY!?" };

    /// <summary>
    /// Types the code into the enter_code field and then presses the activation box's submit
    /// button.
    /// </summary>
    void Submit(string code) => Run("type enter_code " + code, "click activation code_submit");

    [Fact]
    public void ErrorWindowsAppearEveryErrorSpeedSeconds()
    {
        // At speed 3 a window appears at 3, 6 and 9 seconds, so none exists at 2.9 and three exist
        // at 9.9.
        error_speed.errorspeed_int = 3;
        Run(desktop);
        Run("wait 2.9");
        Assert.Empty(All("window(Clone)"));
        Run("wait 7");
        GameObject[] windows = All("window(Clone)");
        Assert.Equal(3, windows.Length);
        Assert.Equal(3, error_spawn.total_errors);
        Assert.All(windows, w =>
        {
            Assert.Equal("canvas", w.transform.parent.name);
            // Each spawn is placed on the canvas with x from -700 to 699 and y from -400 to 499.
            Assert.InRange(w.transform.localPosition.x, -700, 699);
            Assert.InRange(w.transform.localPosition.y, -400, 499);
        });
        // Every default error plays windows_background_clip.
        Assert.Equal(Enumerable.Repeat("windows_background_clip", 3), Played);
    }

    [Fact]
    public void AfterZorvikEachErrorPlaysAModeratorClipAndLine()
    {
        Run(desktop);
        Submit("zorvik");
        // In 14 seconds two errors appear, and each plays one of the moderator clips.
        Run("wait 14");
        Assert.Equal("zorvik the moderator", Text("error_Title"));
        Assert.Equal("error_icon_aaldd", Sprite("error_icon"));
        Assert.Equal(2, Played.Length);
        Assert.All(Played, clip => Assert.Contains(clip, new[] { "aaldd_1_clip", "aaldd_2_clip", "aaldd_3_clip", "aaldd_sorry_clip" }));
        Assert.Contains(Text("error_Dialogue"), moderatorLines);
        // Submitting zorvik also earns achievement_14.
        Assert.Equal(1, script_inputfield.achievement_14);
    }

    [Fact]
    public void NoErrorStopsTheSpawner()
    {
        Run(desktop);
        // The wait lets some windows spawn before the code is sent.
        Run("wait 6");
        Submit("no error");
        Run("wait 5");
        int windows = All("window(Clone)").Length;
        // For 20 more seconds no new window appears, so the spawner has stopped.
        Run("wait 20");
        Assert.Equal(windows, All("window(Clone)").Length);
    }

    [Fact]
    public void ActivationCodeActivatesWindows()
    {
        // The matrix object starts hidden so the test can check that the code shows it.
        Run("add matrix", "hide matrix");
        Run(desktop);
        Run("wait 6");
        // At this point the code is submitted, 6 seconds in.
        Submit("110102");
        Run("wait 10");
        Assert.Equal("Active", Text("windows_active"));
        Assert.False(Object("activatewindows_watermark").activeSelf);
        Assert.Equal("Update Required!", Text("error_Title"));
        Assert.True(Object("matrix").activeSelf);
        // The spawner object itself is switched off.
        Assert.False(Object("errorspawner").activeSelf);
        // Sixteen seconds in, exactly one error window exists.
        Assert.Single(All("window(Clone)"));
        Assert.Equal(1, script_inputfield.achievement_6);
    }

    [Theory]
    [InlineData("barrybones,default", "Activate Windows", "error_icon_x", "windows_background_clip", null)]
    [InlineData("barrybones", "BARRYBONES", "error_icon_barrybones", "barrybones_", "achievement_7")]
    [InlineData("zennevia", "ZENNEVIA", "error_icon_zennevia", "windows_ding_clip", "achievement_8")]
    [InlineData("discord", "local idiot spams @everyone", "error_icon_discord", "discord_ping_clip", "achievement_15")]
    public void CodesChangeTheErrorTemplateAndSound(string codes, string title, string icon, string sound, string achievement)
    {
        Run(desktop);
        foreach (string code in codes.Split(','))
        {
            Submit(code);
        }
        Run("wait 6");
        Assert.Equal(title, Text("error_Title"));
        Assert.Equal(icon, Sprite("error_icon"));
        // In 6 seconds exactly one error plays a clip, and that clip's name must start with the
        // expected sound.
        Assert.StartsWith(sound, Assert.Single(Played));
        if (achievement != null)
        {
            // The achievement field is found by name through reflection, so a misspelt row would
            // throw here.
            Assert.Equal(1, typeof(script_inputfield).GetField(achievement).GetValue(null));
        }
    }

    [Fact]
    public void EmptyOrUnknownCodeChangesNothing()
    {
        Run(desktop);
        // Neither an empty code nor an unknown one changes the template, plays anything extra or
        // changes the scene.
        Submit("");
        Submit("hello");
        Run("wait 6");
        Assert.Equal("Activate Windows", Text("error_Title"));
        Assert.Equal("You need to activate Windows in order to continue.", Text("error_Dialogue"));
        Assert.Equal(new[] { "windows_background_clip" }, Played);
        Assert.DoesNotContain(Printed, l => l.StartsWith("scene: "));
    }

    [Fact]
    public void CodesOpenHalloweenBonziClippyWannaCryAndBranchingErrors()
    {
        // Each object starts hidden so the test can check which codes show it.
        Run("add halloween", "hide halloween", "add bonzibuddy", "hide bonzibuddy", "add clippyexe", "hide clippyexe", "add wannacryexe", "hide wannacryexe");
        Run(desktop);
        // halloween shows only the halloween object, not bonzibuddy.
        Submit("halloween");
        Assert.True(Object("halloween").activeSelf);
        Assert.False(Object("bonzibuddy").activeSelf);
        // wxps shows all three program windows and earns achievement_17.
        Submit("wxps");
        Assert.All(new[] { "bonzibuddy", "clippyexe", "wannacryexe" }, name => Assert.True(Object(name).activeSelf));
        Assert.Equal(1, script_inputfield.achievement_17);
        // minecraft places a copy of branchingError on the canvas, in the same range as the error
        // windows.
        Submit("minecraft");
        Transform copy = Object("branchingError(Clone)").transform;
        Assert.Equal("canvas", copy.parent.name);
        Assert.InRange(copy.localPosition.x, -700, 699);
        Assert.InRange(copy.localPosition.y, -400, 499);
    }

    [Fact]
    public void GlitchOpensWindowsXp()
    {
        Run(desktop);
        // glitch opens the Windows XP scene, which removes the activation box.
        Submit("glitch");
        Assert.Contains("scene: Windows XP", Printed);
        Assert.Null(Object("activation"));
        Assert.Equal(1, script_inputfield.achievement_22);
    }

    [Fact]
    public void CustomErrorBecomesTheTemplateInSimulation()
    {
        Run("add menu script_changescene", "add custom error_custom");
        // The typed title, dialogue and button texts become the custom error once custom_error is
        // clicked.
        Run("type title_custom Hello there", "type dialogue_custom World", "type button1_custom A", "type button2_custom B", "click custom custom_error");
        // Four icon clicks land on error_icon_i.
        Run(Enumerable.Repeat("click custom custom_icon", 4).ToArray());
        // The custom error carries across the change to the Simulation scene, where the first
        // spawned window uses it.
        Run("click menu changescene_simulation");
        Assert.Equal(1, error_custom.achievement_9);
        Run(desktop);
        // With the custom template the error shows within 0.1 seconds of the desktop being set up.
        Run("wait 0.1");
        Assert.Equal(new[] { "Hello there", "World", "A", "B" }, new[] { "error_Title", "error_Dialogue", "error_button1", "error_button2" }.Select(Text));
        Assert.Equal("error_icon_i", Sprite("error_icon"));
    }

    [Theory]
    [InlineData(22, "error_icon_thonk")]
    [InlineData(23, "error_icon_x")]
    public void CustomIconStepsThroughTheIconsAndWraps(int clicks, string icon)
    {
        Run("add custom error_custom");
        Run(Enumerable.Repeat("click custom custom_icon", clicks).ToArray());
        Run("wait 0.1");
        Assert.Equal(icon, Sprite("error_icon"));
    }

    [Fact]
    public void IlluminatiErrorNeedsAllFourTriangles()
    {
        Run(desktop);
        // With only three triangles pressed the error template stays unchanged; third_press is
        // destroyed, while fourth_press remains to be clicked.
        Run("add eye script_illuminati", "click eye press_1", "click eye press_2", "click eye press_3", "wait 5");
        Assert.Equal("Activate Windows", Text("error_Title"));
        Assert.Null(Object("third_press"));
        Assert.NotNull(Object("fourth_press"));
        // The fourth press switches the next error to the Illuminati template, with its own icon,
        // clip and achievement_13.
        Run("click eye press_4", "wait 5");
        Assert.Equal("Attention!", Text("error_Title"));
        Assert.Equal("error_icon_illuminati", Sprite("error_icon"));
        Assert.Equal(new[] { "windows_background_clip", "ee_illuminati_clip" }, Played);
        Assert.Equal(1, script_illuminati.achievement_13);
    }

    [Fact]
    public void StartMenuOpensThenCloses()
    {
        // The same button sends "open" the first time and "close" the second time.
        Run("add taskbar script_activate", "click taskbar activate_startmenu", "click taskbar activate_startmenu");
        Assert.Equal(new[] { "trigger: open", "trigger: close" }, Printed);
    }

    [Theory]
    [InlineData("activate_settings", "settings", null)]
    [InlineData("activate_a_windows", "a_windows", null)]
    [InlineData("activate_trash", "trash", null)]
    [InlineData("activate_folder_freshmemes", "folder_freshmemes", "achievement_21")]
    [InlineData("openMSEdge", "microsoftEdge", "achievement_24")]
    public void WindowsOpenAndCloseOnEachClick(string method, string window, string achievement)
    {
        // Each window starts hidden, one click shows it and a second click hides it again.
        Run("add " + window, "hide " + window, "add taskbar script_activate", "click taskbar " + method);
        Assert.True(Object(window).activeSelf);
        Run("click taskbar " + method);
        Assert.False(Object(window).activeSelf);
        if (achievement != null)
        {
            Assert.Equal(1, typeof(script_activate).GetField(achievement).GetValue(null));
        }
    }

    [Theory]
    [InlineData("activate_bonzibuddy", "bonzibuddy", "achievement_18")]
    [InlineData("activate_clippy", "clippyexe", "achievement_19")]
    [InlineData("activate_wannacry", "wannacryexe", "achievement_20")]
    public void ProgramsOpen(string method, string window, string achievement)
    {
        // Unlike the windows above, these stay open after a second click.
        Run("add " + window, "hide " + window, "add taskbar script_activate", "click taskbar " + method, "click taskbar " + method);
        Assert.True(Object(window).activeSelf);
        Assert.Equal(1, typeof(script_activate).GetField(achievement).GetValue(null));
    }

    [Fact]
    public void WannaCryCloses()
    {
        // deactivate_wannacry leaves wannacryexe inactive after activate_wannacry.
        Run("add taskbar script_activate", "click taskbar activate_wannacry", "click taskbar deactivate_wannacry");
        Assert.False(Object("wannacryexe").activeSelf);
    }

    [Fact]
    public void MemeEnlargesOntoTheCanvasAndGoesBack()
    {
        Run("add canvas", "add window", "add meme script_memes Image Button");
        // The meme sits inside a window that is moved off centre, so going back must restore its
        // local position within the window.
        Object("window").transform.localPosition = new Vector3(100, 50, 0);
        Object("meme").transform.parent = Object("window").transform;
        Object("meme").transform.localPosition = new Vector3(-360, 215, 0);
        // The first click moves the meme onto the canvas at scale 4.
        Run("click meme click_meme");
        Transform meme = Object("meme").transform;
        Assert.Equal("canvas", meme.parent.name);
        Assert.Equal(4, meme.localScale.x);
        // The second click returns it to the window at scale 1, at (-360, 215) exactly.
        Run("click meme click_meme");
        Assert.Equal("window", meme.parent.name);
        Assert.Equal(1, meme.localScale.x);
        Assert.Equal(new Vector3(-360, 215, 0), meme.localPosition);
    }

    [Fact]
    public void SpawnedMemeIsDraggedAndDeletedButNeverTheOriginal()
    {
        // spawn_meme makes a copy on the canvas at scale 4 with its Button turned off, while the
        // original keeps its Button.
        Run("add canvas", "add meme script_memes Image Button", "click meme spawn_meme");
        GameObject copy = Object("meme(Clone)");
        Assert.Equal("canvas", copy.transform.parent.name);
        Assert.Equal(4, copy.transform.localScale.x);
        Assert.False(copy.GetComponent<Button>().enabled);
        Assert.True(Object("meme").GetComponent<Button>().enabled);
        // Dragging to (300, -200) puts the copy exactly at that world position.
        Run("drag meme(Clone) 300 -200");
        Assert.Equal(new Vector3(300, -200, 0), copy.transform.position);
        // Dragging out to (-800, 450) deletes the copy.
        Run("drag meme(Clone) -800 450");
        Assert.Null(Object("meme(Clone)"));
        // deleteMeme removes the copy but leaves the original meme in place.
        Run("click meme spawn_meme", "click meme(Clone) deleteMeme", "click meme deleteMeme");
        Assert.Null(Object("meme(Clone)"));
        Assert.NotNull(Object("meme"));
    }

    [Fact]
    public void DragMovesTheWindowToTheMouse()
    {
        // The dragged object ends up exactly at the mouse position (120, -40).
        Run("add drag script_drag", "drag drag 120 -40");
        Assert.Equal(new Vector3(120, -40, 0), Object("drag").transform.position);
    }
}
