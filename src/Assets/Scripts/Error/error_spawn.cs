/*
 * Spawns error windows at a fixed interval and plays a sound chosen by the static error_sound key.
 * Start reads the interval from error_speed.errorspeed_int once and starts the spawn_timer
 * coroutine. That coroutine calls spawn_window repeatedly while spawner_active is true. Each spawn
 * clones the window template under the canvas at a random spot, plays the selected clip and adds
 * one to the static total_errors that the achievements script checks. When the key is "aaldd",
 * Update rerolls aaldd_int every frame and sets the matching dialogue text, and spawn_window plays
 * the clip for that same roll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class error_spawn : MonoBehaviour
{
    
    /// <summary>
    /// Rerolled by Update only while error_sound is "aaldd", and read by spawn_window to choose the
    /// matching clip. With any other key it keeps its last value.
    /// </summary>
    public int aaldd_int;

    [Header("Basic Error Template")]
    public Text error_Title;
    public Text error_Dialogue;
    public Text error_button1;
    public Text error_button2;
    
    [Header("Basic Error Setup")]
    GameObject clone;
    public GameObject window;
    public GameObject canvas;

    
    /// <summary>
    /// Checked only after each spawn. If it turns false during a wait, the pending spawn still
    /// happens and then the loop ends.
    /// </summary>
    public bool spawner_active = true;

    [Header("Checking Integers")]
    public static int total_errors;
    /// <summary>
    /// Snapshots taken in Start only. They do not follow later changes.
    /// </summary>
    public int total_check;
    
	error_speed errorspeed_int;
    public int errorspeed_check;

    #region sounds
    
    [Header("Error Sounds")]
    public static string error_sound;
    public AudioSource windows_error;
    public AudioSource windows_exclamation;
    public AudioSource windows_ding;
    public AudioSource windows_critical;
    public AudioSource windows_background;
    public AudioSource ee_illuminati;
    public AudioSource barrybones_1;
    public AudioSource barrybones_2;
    public AudioSource barrybones_3;
    public AudioSource barrybones_4;
    public AudioSource barrybones_5;
    public AudioSource barrybones_6;
    public AudioSource barrybones_7;
    public AudioSource barrybones_8;
    public AudioSource barrybones_9;
    public AudioSource barrybones_10;
    public AudioSource barrybones_11;
    public AudioSource aaldd_1;
    public AudioSource aaldd_2;
    public AudioSource aaldd_3;
    public AudioSource aaldd_sorry;
    public AudioSource discord_ping;

    //clips
    public AudioClip windows_error_clip;
    public AudioClip windows_exclamation_clip;
    public AudioClip windows_ding_clip;
    public AudioClip windows_critical_clip;
    public AudioClip windows_background_clip;
    public AudioClip ee_illuminati_clip;
    public AudioClip barrybones_1_clip;
    public AudioClip barrybones_2_clip;
    public AudioClip barrybones_3_clip;
    public AudioClip barrybones_4_clip;
    public AudioClip barrybones_5_clip;
    public AudioClip barrybones_6_clip;
    public AudioClip barrybones_7_clip;
    public AudioClip barrybones_8_clip;
    public AudioClip barrybones_9_clip;
    public AudioClip barrybones_10_clip;
    public AudioClip barrybones_11_clip;
    public AudioClip aaldd_1_clip;
    public AudioClip aaldd_2_clip;
    public AudioClip aaldd_3_clip;
    public AudioClip aaldd_sorry_clip;
    public AudioClip discord_ping_clip;
    #endregion

    

    void Start()
    {
            errorspeed_check = error_speed.errorspeed_int;
            total_check = total_errors;
            // The interval is passed by value once. A value of 5 spawns a window every 5 seconds,
            // and changing error_speed.errorspeed_int later does not affect this running timer.
            StartCoroutine(spawn_timer(error_speed.errorspeed_int));
            // Overwrites any key left in the static by an earlier instance.
            error_sound = "windows_background";
    }
    void Update()
    {
        if(error_sound == "aaldd")
        {
            // Unity's integer Random.Range excludes the upper bound, so this gives 1 to 4 and
            // every branch below can be hit. Because it runs every frame, the dialogue text
            // changes every frame.
            aaldd_int = Random.Range(1, 5);
            if(aaldd_int == 1)
            {
                error_Dialogue.text = "Hey! No posting NSFW!";
            }
            else if(aaldd_int == 2)
            {
                error_Dialogue.text = "Stop right there spammer!";
            }
            else if(aaldd_int == 3)
            {
                error_Dialogue.text = "You get a warning!\nYou get a warning!\nYou get a warning!\nYou get a warning!\nEverybody gets a warning!";
            }
            else if(aaldd_int == 4)
            {
                error_Dialogue.text = "SORRY!?";
            }
        }
    }
    
    public void spawn_window()
    {
        
         // The assignment inside the argument moves the template window itself under the canvas.
         // Its value, the canvas transform, is also the parent of the clone, so the clone ends up
         // a sibling of the template.
         clone = Instantiate(window, window.transform.parent = canvas.transform);
         // Integer ranges exclude the upper bound, so x falls from -700 to 699 and y from -400 to
         // 499, relative to the canvas, with z at 0.
         clone.transform.localPosition = new Vector3(Random.Range(-700, 700), Random.Range(-400, 500), 0);
    
         
        // A key that matches none of these branches plays no sound, but the spawn is still counted
        // below.
        if(error_sound == "windows_error")
        {
            windows_error.PlayOneShot(windows_error_clip);
        }
        else if(error_sound == "windows_exclamation")
        {
            windows_exclamation.PlayOneShot(windows_exclamation_clip);
        }
        else if(error_sound == "windows_ding")
        {
            windows_ding.PlayOneShot(windows_ding_clip);
        }
        else if(error_sound == "windows_critical")
        {
            windows_critical.PlayOneShot(windows_critical_clip);
        }
        else if(error_sound == "windows_background")
        {
            windows_background.PlayOneShot(windows_background_clip);
        }
        else if(error_sound == "ee_illuminati")
        {
            ee_illuminati.PlayOneShot(ee_illuminati_clip);
        }
        else if(error_sound == "barrybones")
        {
            int barrybones_int;
            // Gives 1 to 11, one value for each of the eleven sources.
            barrybones_int = Random.Range(1, 12);
            Debug.Log("bb active 2");
            if(barrybones_int == 1)
            {
                barrybones_1.PlayOneShot(barrybones_1_clip);
            }
            if(barrybones_int == 2)
            {
                barrybones_2.PlayOneShot(barrybones_2_clip);
            }
            if(barrybones_int == 3)
            {
                barrybones_3.PlayOneShot(barrybones_3_clip);
            }
            if(barrybones_int == 4)
            {
                barrybones_4.PlayOneShot(barrybones_4_clip);
            }
            if(barrybones_int == 5)
            {
                barrybones_5.PlayOneShot(barrybones_5_clip);
            }
            if(barrybones_int == 6)
            {
                barrybones_6.PlayOneShot(barrybones_6_clip);
            }
            if(barrybones_int == 7)
            {
                barrybones_7.PlayOneShot(barrybones_7_clip);
            }
            if(barrybones_int == 8)
            {
                barrybones_8.PlayOneShot(barrybones_8_clip);
            }
            if(barrybones_int == 9)
            {
                barrybones_9.PlayOneShot(barrybones_9_clip);
            }
            if(barrybones_int == 10)
            {
                barrybones_10.PlayOneShot(barrybones_10_clip);
            }
            if(barrybones_int == 11)
            {
                barrybones_11.PlayOneShot(barrybones_11_clip);
            }
        }
        else if(error_sound == "aaldd")
        {
            // Uses the roll from the latest Update, so the sound matches the text set then. A roll
            // of 4, for example, pairs "SORRY!?" with the sorry clip.
            if(aaldd_int == 1)
            {
                aaldd_1.PlayOneShot(aaldd_1_clip);
            }
            else if(aaldd_int == 2)
            {
                aaldd_2.PlayOneShot(aaldd_2_clip);
            }
            else if(aaldd_int == 3)
            {
                aaldd_3.PlayOneShot(aaldd_3_clip);
            }
            else if(aaldd_int == 4)
            {
                aaldd_sorry.PlayOneShot(aaldd_sorry_clip);
            }
        }
        else if(error_sound == "discord_ping")
        {
             discord_ping.PlayOneShot(discord_ping_clip);
        }

        

        // Every call is counted, whatever the sound key.
        total_errors++;
        
    }

    /// <summary>
    /// Waits before spawning, so the first window appears one full interval after Start, not at
    /// once.
    /// </summary>
    IEnumerator spawn_timer(float time) 
    {
        while(spawner_active)
        {
           yield return new WaitForSeconds(time);
            spawn_window();
        }
    }

    #region DiscordStatus
    public DiscordRpc.RichPresence presence = new DiscordRpc.RichPresence();
    #endregion
}
