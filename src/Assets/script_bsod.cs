/*
 * Runs the blue-screen sequence. On start it clears the custom error settings, picks one of
 * fourteen messages at random, stores it in the static current_error, and starts a coroutine that
 * raises a completion percentage every half second. Update shows the percentage each frame. Once
 * the percentage reaches 100, Update ends the coroutine's loop, shows an ad and returns to the
 * main menu. Reaching this screen sets achievement_3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;


public class script_bsod : MonoBehaviour
{
    public bool bsod_active = true;

    public static int achievement_3;

    public Text error_message;

    private int random_messageint;

    public int percentage_int;
    public Text percentage_text;

    public static string current_error;


    // Use this for initialization
    void Start()
    {
        achievement_3 = 1;

        // Resetting here means a custom error set earlier does not survive a crash. The template
        // then falls back to the default text, and icon 1 maps to error_icon_x.
        error_custom.custom_error_active = false;
        error_custom.icon_count = 1;

        percentage_int = 0;
        StartCoroutine(percentage_increase(0.5f));

        // For integers the maximum is exclusive, so the result is 1 to 14 and exactly one branch
        // below sets the message.
        random_messageint = Random.Range(1, 15);

        if (random_messageint == 1)
        {
            error_message.text = "ZENNEVIA_LOST_CONNECTION";
            current_error = "ZENNEVIA_LOST_CONNECTION";
        }

        if (random_messageint == 2)
        {
            error_message.text = "NOT_ENOUGH_POWER";
            current_error = "NOT_ENOUGH_POWER";
        }

        if (random_messageint == 3)
        {
            error_message.text = "FOOLS_FOLLOW_THE_RAVEN";
            current_error = "FOOLS_FOLLOW_THE_RAVEN";
        }

        if (random_messageint == 4)
        {
            error_message.text = "INSUFFICIENT_FUNDS";
            current_error = "INSUFFICIENT_FUNDS";
        }

        if (random_messageint == 5)
        {
            error_message.text = "NOT_ENOUGH_STACKS";
            current_error = "NOT_ENOUGH_STACKS";
        }

        if (random_messageint == 6)
        {
            error_message.text = "ERRORS_ARE_FUN";
            current_error = "ERRORS_ARE_FUN";
        }

        if (random_messageint == 7)
        {
            error_message.text = "TOO_MUCH_WATER";
            current_error = "TOO_MUCH_WATER";
        }

        if (random_messageint == 8)
        {
            error_message.text = "NOT_ENOUGH_XP";
            current_error = "NOT_ENOUGH_XP";
        }

        if (random_messageint == 9)
        {
            error_message.text = "THE_CAKE_IS_A_LIE";
            current_error = "THE_CAKE_IS_A_LIE";
        }

        if (random_messageint == 10)
        {
            error_message.text = "ACTIVATION_CODE_110102";
            current_error = "ACTIVATION_CODE_110102";
        }

        if (random_messageint == 11)
        {
            error_message.text = "YOU_SHALL_NOT_PASS";
            current_error = "YOU_SHALL_NOT_PASS";
        }

        if (random_messageint == 12)
        {
            error_message.text = "MEME_DOWNLOAD_FAILED";
            current_error = "MEME_DOWNLOAD_FAILED";
        }

        if (random_messageint == 13)
        {
            error_message.text = "FBI_OPEN_UP";
            current_error = "FBI_OPEN_UP";
        }

        if (random_messageint == 14)
        {
            error_message.text = "EVERYONE_IS_HERE";
            current_error = "EVERYONE_IS_HERE";
        }

    }

    // Update is called once per frame
    void Update()
    {
        percentage_text.text =  "(" + percentage_int + "% Complete)";

        // The value is clamped before anything else reads it. Setting bsod_active to false lets
        // the coroutine's loop end after its current wait.
        if (percentage_int >= 100){
            percentage_int = 100;
            bsod_active = false;

            admob_ads.show_ad();
            script_changescene.static_changescene_mainmenu();
        }

            
    }



    /// <summary>
    /// Each tick waits, then adds 5 to 7, or jumps straight to 100 once the value is above 92.
    /// Example: starting at 0, 13 ticks of 7 reach 91, one more gives 98, and the next tick sets
    /// 100. Any value up to 92 plus at most 7 stays below 100, so the count always lands on exactly
    /// 100.
    /// </summary>
    IEnumerator percentage_increase(float time)
    {
        while (bsod_active)
        {
            yield return new WaitForSeconds(time);
            if (percentage_int > 92 & percentage_int < 100)
            {
                percentage_int = percentage_int + (100 - percentage_int);
            }
            else
            {
                percentage_int = percentage_int + Random.RandomRange(5, 8);
            }
        }
    }
}
