// The other scenes' jobs: scene buttons, settings, BSOD, shutdown, 000.exe, Bonzi Buddy, Clippy, hints, socials, score and achievements.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Game
{
    [Theory]
    [InlineData("changescene_simulation", "Simulation", "Simulation")]
    [InlineData("changescene_settings", "Settings", "Settings")]
    [InlineData("changescene_mainmenu", "Main Menu", "Main Menu")]
    [InlineData("changescene_bsod", "BSOD", "BSOD")]
    [InlineData("changescene_matrix", "Matrix", "Matrix")]
    [InlineData("changescene_000", "zero_zero_zero", "000.exe")]
    [InlineData("changescene_shuttingdown", "Shutdown", "Shutting down...")]
    public void SceneButtonsOpenTheirScene(string method, string scene, string current)
    {
        // Cleared first so that the assertion below can only pass if the button itself sets
        // current_scene.
        script_changescene.current_scene = "";
        // The scene change removes ordinary objects, such as the menu and "other", while the one
        // carrying script_dontdestroy survives.
        Run("add menu script_changescene", "add keep script_dontdestroy", "add other", "click menu " + method);
        Assert.Equal(new[] { "scene: " + scene }, Printed);
        Assert.Equal(current, script_changescene.current_scene);
        Assert.Null(Object("menu"));
        Assert.Null(Object("other"));
        Assert.NotNull(Object("keep"));
    }

    [Fact]
    public void ErrorSpeedChangesAndShowsItsText()
    {
        error_speed.errorspeed_int = 0;
        // Set to 0 here, the speed reads 6 after one increase, so the defaults script must have
        // brought it to 5.
        Run("add defaults script_defaultsettings", "add speed error_speed", "click speed increase_int");
        // Right after a click the text holds only the bare number.
        Assert.Equal("6", Text("errorspeed_text"));
        // From 6 the value goes 7, then 6, then 5, and the wait lets the full sentence replace the
        // bare number.
        Run("click speed increase_int", "click speed decrease_int", "click speed decrease_int", "wait 0.1");
        Assert.Equal(5, error_speed.errorspeed_int);
        Assert.Equal("Change the rate at which the errors appear per second.\n\nErrors will appear every 5 second(s)", Text("errorspeed_text"));
    }

    [Fact]
    public void ErrorSpeedStopsAtZeroAndEarnsAchievements()
    {
        Run("add speed error_speed");
        // Six decreases from the starting speed reach 0 and then stop there, and reaching 0 earns
        // achievement_4.
        Run(Enumerable.Repeat("click speed decrease_int", 6).ToArray());
        Run("wait 0.1");
        Assert.Equal(0, error_speed.errorspeed_int);
        Assert.Equal(1, error_speed.achievement_4);
        // Fifteen increases from 0 reach 15, which does not earn achievement_5.
        Run(Enumerable.Repeat("click speed increase_int", 15).ToArray());
        Run("wait 0.1");
        Assert.Equal(0, error_speed.achievement_5);
        // The sixteenth increase reaches 16, which earns achievement_5.
        Run("click speed increase_int", "wait 0.1");
        Assert.Equal(1, error_speed.achievement_5);
    }

    [Fact]
    public void BsodCountsUpThenOpensTheMainMenu()
    {
        string[] stopCodes = { "ZENNEVIA_LOST_CONNECTION", "NOT_ENOUGH_POWER", "FOOLS_FOLLOW_THE_RAVEN", "INSUFFICIENT_FUNDS", "NOT_ENOUGH_STACKS", "ERRORS_ARE_FUN", "TOO_MUCH_WATER", "NOT_ENOUGH_XP", "THE_CAKE_IS_A_LIE", "ACTIVATION_CODE_110102", "YOU_SHALL_NOT_PASS", "MEME_DOWNLOAD_FAILED", "FBI_OPEN_UP", "EVERYONE_IS_HERE" };
        // The custom error is switched on here so the test can check that the BSOD turns it off
        // and sets icon_count back to 1.
        error_custom.custom_error_active = true;
        error_custom.icon_count = 7;
        Run("add bsod script_bsod", "wait 1.1");
        Assert.Contains(Text("error_message"), stopCodes);
        Text percentage = Object("percentage_text").GetComponent<Text>();
        // For a text such as "(12% Complete)", splitting on '(' and '%' gives "", "12" and "
        // Complete)", so element 1 is the number.
        int first = int.Parse(percentage.text.Split('(', '%')[1]);
        // After 1.1 seconds the progress must be between 10 and 14 percent.
        Assert.InRange(first, 10, 14);
        // About 12 seconds after the start the bar reads 100%, an ad is asked for, and then the
        // Main Menu scene opens.
        Run("wait 11");
        Assert.Equal("(100% Complete)", percentage.text);
        Assert.Equal(new[] { "ad asked for (stand-in: no ad is shown)", "scene: Main Menu" }, Printed);
        Assert.Equal("Main Menu", script_changescene.current_scene);
        Assert.Equal(1, script_bsod.achievement_3);
        Assert.False(error_custom.custom_error_active);
        Assert.Equal(1, error_custom.icon_count);
    }

    [Fact]
    public void ShutdownDotsGoAndComeBackThenMainMenu()
    {
        Run("add shutdown script_shutdown");
        // The samples fall at 0.5, 1.5, 2.5, 3.5, 4.5 and 5.5 seconds, one per dot step.
        string[] texts = Enumerable.Range(0, 6).Select(i =>
        {
            Run(i == 0 ? "wait 0.5" : "wait 1");
            return Text("shutdownText");
        }).ToArray();
        // The dots grow from 0 to 3 and then shrink back, one step per second.
        Assert.Equal(new[] { "Shutting down", "Shutting down.", "Shutting down..", "Shutting down...", "Shutting down..", "Shutting down." }, texts);
        Assert.Empty(Printed);
        // At 6.5 seconds the shutdown finally opens the Main Menu.
        Run("wait 1");
        Assert.Equal(new[] { "scene: Main Menu" }, Printed);
    }

    [Fact]
    public void ZeroExeTurnsPurpleThenOpensItsScene()
    {
        Run("add background Image", "add zero zeroexe", "click zero onclick");
        // The text and its underline both turn the purple (127, 0, 129).
        Assert.Equal(new Color(127f / 255f, 0f, 129f / 255f), Object("zeroexeText").GetComponent<Text>().color);
        Assert.Equal(new Color(127f / 255f, 0f, 129f / 255f), Object("underline").GetComponent<Text>().color);
        // Nothing is printed by 2.9 seconds after the click, and the scene opens by 3.1 seconds.
        Run("wait 2.9");
        Assert.Empty(Printed);
        Run("wait 0.2");
        Assert.Equal(new[] { "scene: zero_zero_zero" }, Printed);
        Assert.Equal("000.exe", script_changescene.current_scene);
        Assert.True(zeroexe.zeroexeIsActive);
        // The clicked object is still in the scene after the change.
        Assert.NotNull(Object("zero"));
    }

    [Fact]
    public void BonziBuddyFollowsItsTimelineOnceShown()
    {
        // While the object is hidden the timeline does not start, so the text stays empty even
        // after 5 seconds.
        Run("add bonzi_buddy bonzibuddy", "hide bonzi_buddy", "wait 5");
        Assert.Equal("", Text("bonzi_text"));
        // The timeline only counts from launch_bonzi_buddy, and its first line shows by 4.1
        // seconds.
        Run("click bonzi_buddy launch_bonzi_buddy", "wait 4.1");
        Assert.Equal("I am your new friend! My name's Bonzi Buddy!", Text("bonzi_text"));
        Assert.Equal("bonzi_sprite2", Sprite("bonzi_image"));
        Vector3 place = Object("bonzi_buddy").transform.localPosition;
        // At 20.1 seconds the first joke is told with the first sprite, the buddy has moved, and
        // exactly one clip has played.
        Run("wait 16");
        Assert.Equal("What do you call a cow that can't give milk?", Text("bonzi_text"));
        Assert.Equal("bonzi_sprite", Sprite("bonzi_image"));
        Assert.NotEqual(place, Object("bonzi_buddy").transform.localPosition);
        Assert.Equal(new[] { "bonzi_joke" }, Played);
        // At 135.0 seconds after launch Bonzi is still visible, and by 135.1 he has said
        // "Goodbye." and hidden himself.
        Run("wait 114.9");
        Assert.True(Object("bonzi_buddy").activeSelf);
        Run("wait 0.1");
        Assert.Equal("Goodbye.", Text("bonzi_text"));
        Assert.False(Object("bonzi_buddy").activeSelf);
        // Fourteen clips are played in this order, and bonzi_laugh2 is played twice.
        Assert.Equal(new[] { "bonzi_joke", "bonzi_joke2", "bonzi_joke3", "bonzi_joke4", "bonzi_joke5", "bonzi_laugh", "bonzi_joke6", "bonzi_joke7", "bonzi_joke8", "bonzi_laugh2", "bonzi_joke9", "bonzi_joke10", "bonzi_laugh3", "bonzi_laugh2" }, Played);
    }

    [Fact]
    public void ClippyTalksOnEachTapAndJumpsAroundAtTheEleventh()
    {
        // One tap gives the first reply.
        Run("add clippy_go clippy", "click clippy_go increment_tap", "wait 0.1");
        Assert.Equal("Excuse me? You wouldn't like my help? Is that correct?", Text("clippy_text"));
        // Ten more taps make eleven in all, and then the button reads "STOP!" and Clippy jumps to
        // another place.
        Run(Enumerable.Repeat("click clippy_go increment_tap", 10).ToArray());
        Vector3 place = Object("clippy_go").transform.localPosition;
        Run("wait 0.1");
        Assert.Equal("STOP!", Text("clippy_button_text"));
        Assert.NotEqual(place, Object("clippy_go").transform.localPosition);
        // The twelfth tap gives the line for catching him.
        Run("click clippy_go increment_tap", "wait 0.1");
        Assert.Equal("You managed to catch me huh? Not too shabby, I must say...", Text("clippy_text"));
    }

    [Fact]
    public void HintsStepThroughFiveAndBack()
    {
        // The wait lets the first hint appear before it is recorded.
        Run("add hints script_hints", "wait 0.1");
        string first = Text("hint_text");
        // Four steps from the first hint reach the fifth hint, the zennevia one.
        Run(Enumerable.Repeat("click hints next_hint", 4).ToArray());
        Run("wait 0.1");
        Assert.Equal("<b><i>Hint:</i></b> Try typing 'zennevia' into the windows activation box!", Text("hint_text"));
        // A fifth step wraps back to the first hint.
        Run("click hints next_hint", "wait 0.1");
        Assert.Equal(first, Text("hint_text"));
    }

    [Fact]
    public void SocialsOpenTheirUrls()
    {
        // Set beforehand so the test can check that the social buttons clear it.
        youAreAnIdiot.YAAIisActive = true;
        Run("add socials script_socials", "click socials youtube", "click socials twitter", "click socials steam", "click socials discord", "click socials website", "click socials privacypolicy");
        Assert.False(youAreAnIdiot.YAAIisActive);
        // One URL is printed for each click, in the order of the clicks.
        Assert.Equal(new[] { "url: https://www.youtube.com/example_creator", "url: https://twitter.com/example_creator", "url: https://steamcommunity.com/id/example_creator", "url: http://discord.studio.example", "url: http://studio.example", "url: http://studio.example/privacypolicy_w10s" }, Printed);
    }

    [Fact]
    public void ScoreRisesAndIsSaved()
    {
        // Two increments show "2".
        Run("add score test_script", "click score increment_score", "click score increment_score", "wait 0.1");
        Assert.Equal("2", Text("text_score"));
        // The static is zeroed so that the next assertion proves the score is read back from saved
        // data when a new test_script starts.
        test_script.count_score = 0;
        Run("add again test_script", "wait 0.1");
        Assert.Equal(2, test_script.count_score);
    }

    [Fact]
    public void EarnedAchievementsShowAndResetNeedsTwoPresses()
    {
        // Three achievements are earned here in three different ways: the error total, a static
        // flag and a saved PlayerPrefs key.
        error_spawn.total_errors = 50;
        script_inputfield.achievement_6 = 1;
        PlayerPrefs.SetInt("Achievement_9", 1);
        Run("add achievements script_achievements", "wait 0.5");
        // Those three earned achievements make "3/24".
        Assert.Equal("3/24", Text("achievementProgressTxt"));
        Assert.All(new[] { "achievement_one_GO", "achievement_six_GO", "achievement_nine_GO" }, name => Assert.True(Object(name).activeSelf));
        Assert.False(Object("achievement_two_GO").activeSelf);
        // The first press only asks "sure?" and keeps every achievement.
        Run("click achievements resetProgress", "wait 0.1");
        Assert.Equal("sure?", Text("reset"));
        Assert.True(Object("achievement_six_GO").activeSelf);
        // The second press clears all the badges, the saved progress and the counters, and sets
        // the label back to "Reset?".
        Run("click achievements resetProgress", "wait 0.1");
        Assert.Equal("0/24", Text("achievementProgressTxt"));
        Assert.Equal("Reset?", Text("reset"));
        Assert.DoesNotContain(Engine.scene, o => o.name.EndsWith("_GO") && o.activeSelf);
        Assert.Equal(0, error_spawn.total_errors);
        Assert.Equal(0, script_inputfield.achievement_6);
    }
}
