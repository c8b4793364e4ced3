/*
 * Loads, merges, saves and displays 24 achievements, each a 0/1 field paired with a GameObject.
 * Start loads each field from its PlayerPrefs key "Achievement_N". It then sets to 1 any field
 * whose flag in another script is raised, never clearing one, and starts a delayed count of saved
 * unlocks. Update writes every field to PlayerPrefs each frame, reads each key back to show or
 * hide its object, and shows the count as "/24". resetProgress needs two calls. The second zeroes
 * the fields, the other scripts' flags and total_errors, and the next Update saves the zeros.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class script_achievements : MonoBehaviour
{
    /// <summary>
    /// Each field holds 0 or 1 and is saved under the key with its ordinal, so this one uses
    /// "Achievement_1". Its paired object is shown only when the saved value is exactly 1.
    /// </summary>
    public int Achievement_one;
    public GameObject achievement_one_GO;
    public int Achievement_two;
    public GameObject achievement_two_GO;
    public int Achievement_three;
    public GameObject achievement_three_GO;
    public int Achievement_four;
    public GameObject achievement_four_GO;
    public int Achievement_five;
    public GameObject achievement_five_GO;
    public int Achievement_six;
    public GameObject achievement_six_GO;
    public int Achievement_seven;
    public GameObject achievement_seven_GO;
    public int Achievement_eight;
    public GameObject achievement_eight_GO;
    public int Achievement_nine;
    public GameObject achievement_nine_GO;
    public int Achievement_ten;
    public GameObject achievement_ten_GO;
    public int Achievement_eleven;
    public GameObject achievement_eleven_GO;
    public int Achievement_twelve;
    public GameObject achievement_twelve_GO;
    public int Achievement_thirteen;
    public GameObject achievement_thirteen_GO;
    public int Achievement_fourteen;
    public GameObject achievement_fourteen_GO;
    public int Achievement_fifteen;
    public GameObject achievement_fifteen_GO;
    public int Achievement_sixteen;
    public GameObject achievement_sixteen_GO;
    public int Achievement_seventeen;
    public GameObject achievement_seventeen_GO;
    public int Achievement_eightteen;
    public GameObject achievement_eightteen_GO;
    public int Achievement_nineteen;
    public GameObject achievement_nineteen_GO;
    public int Achievement_twenty;
    public GameObject achievement_twenty_GO;
    public int Achievement_twentyone;
    public GameObject achievement_twentyone_GO;
    public int Achievement_twentytwo;
    public GameObject achievement_twentytwo_GO;
    public int Achievement_twentythree;
    public GameObject achievement_twentythree_GO;
    public int Achievement_twentyfour;
    public GameObject achievement_twentyfour_GO;

    /// <summary>
    /// Computed once by achievementCount after Start and shown every frame. Unlocks gained later
    /// are not added until Start runs again.
    /// </summary>
    public int achievementProgress;
    public Text achievementProgressTxt;

    public Text reset;
    /// <summary>
    /// Counts clicks on reset: 1 asks for confirmation, 2 resets and sets this back to 0.
    /// </summary>
    private int resetConfirmation;

    void Start()
    {
        
        for(int s = 0; s < 25; s++)
        {
            PlayerPrefs.GetInt("Achievement_" + s);
        }
        
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run every achievement
        // loads as locked.
        Achievement_one = PlayerPrefs.GetInt("Achievement_1");
        Achievement_two = PlayerPrefs.GetInt("Achievement_2");
        Achievement_three = PlayerPrefs.GetInt("Achievement_3");
        Achievement_four = PlayerPrefs.GetInt("Achievement_4");
        Achievement_five = PlayerPrefs.GetInt("Achievement_5");
        Achievement_six = PlayerPrefs.GetInt("Achievement_6");
        Achievement_seven = PlayerPrefs.GetInt("Achievement_7");
        Achievement_eight = PlayerPrefs.GetInt("Achievement_8");
        Achievement_nine = PlayerPrefs.GetInt("Achievement_9");
        Achievement_ten = PlayerPrefs.GetInt("Achievement_10");
        Achievement_eleven = PlayerPrefs.GetInt("Achievement_11");
        Achievement_twelve = PlayerPrefs.GetInt("Achievement_12");
        Achievement_thirteen = PlayerPrefs.GetInt("Achievement_13");
        Achievement_fourteen = PlayerPrefs.GetInt("Achievement_14");
        Achievement_fifteen = PlayerPrefs.GetInt("Achievement_15");
        Achievement_sixteen = PlayerPrefs.GetInt("Achievement_16");
        Achievement_seventeen = PlayerPrefs.GetInt("Achievement_17");
        Achievement_eightteen = PlayerPrefs.GetInt("Achievement_18");
        Achievement_nineteen = PlayerPrefs.GetInt("Achievement_19");
        Achievement_twenty = PlayerPrefs.GetInt("Achievement_20");
        Achievement_twentyone = PlayerPrefs.GetInt("Achievement_21");
        Achievement_twentytwo = PlayerPrefs.GetInt("Achievement_22");
        Achievement_twentythree = PlayerPrefs.GetInt("Achievement_23");
        Achievement_twentyfour = PlayerPrefs.GetInt("Achievement_24");

        // Flags are applied after loading and only ever set 1, so a saved unlock is kept even when
        // the current flag is 0. With 73 total errors, one is unlocked and two is not.
        if(error_spawn.total_errors >= 50)
        {
            Achievement_one = 1;
        }
        if(error_spawn.total_errors >= 100)
        {
            Achievement_two = 1;
        }

        // Each flag is read only here. A flag that turns to 1 while this component runs is not
        // picked up until Start runs again on a new instance.
        if(script_bsod.achievement_3 ==1)
        {
            Achievement_three = 1;
        }
        if(error_speed.achievement_4 == 1)
        {
            Achievement_four = 1;
        }
        if(error_speed.achievement_5 == 1)
        {
            Achievement_five = 1;
        }
        if(script_inputfield.achievement_6 == 1)
        {
            Achievement_six = 1;
        }
        if(script_inputfield.achievement_7 == 1)
        {
            Achievement_seven = 1;
        }
        if(script_inputfield.achievement_8 == 1)
        {
            Achievement_eight = 1;
        }
        if(error_custom.achievement_9 == 1)
        {
            Achievement_nine = 1;
        }
        if(script_matrix.achievement_10 == 1)
        {
            Achievement_ten = 1;
        }
        if(script_matrix.achievement_11 == 1)
        {
            Achievement_eleven = 1;
        }
        if(script_musicalfaces.achievement_12 == 1)
        {
            Achievement_twelve = 1;
        }
        if(script_illuminati.achievement_13 == 1)
        {
            Achievement_thirteen = 1;
        }
        if(script_inputfield.achievement_14 == 1)
        {
            Achievement_fourteen = 1;
        }
        if(script_inputfield.achievement_15 == 1)
        {
            Achievement_fifteen = 1;
        }
        if(script_spooky.achievement_16 == 1)
        {
            Achievement_sixteen = 1;
        }
        if(script_inputfield.achievement_17 == 1)
        {
            Achievement_seventeen = 1;
        }
        if(script_activate.achievement_18 == 1)
        {
            Achievement_eightteen = 1;
        }
        if(script_activate.achievement_19 == 1)
        {
            Achievement_nineteen = 1;
        }
        if(script_activate.achievement_20 == 1)
        {
            Achievement_twenty = 1;
        }
        if(script_activate.achievement_21 == 1)
        {
            Achievement_twentyone = 1;
        }
        if(script_inputfield.achievement_22 == 1)
        {
            Achievement_twentytwo = 1;
        }
        if(branchingErrors.achievement_23 == 1)
        {
            Achievement_twentythree = 1;
        }
        if(script_activate.achievement_24 == 1)
        {
            Achievement_twentyfour = 1;
        }

        // Started after the merge so the count can include what Start just unlocked.
        StartCoroutine(achievementCount());
        
    }

    IEnumerator achievementCount()
    {
        // The delay lets Update run at least once and save the merged fields before the keys are
        // counted.
        yield return new WaitForSeconds(0.2f);
        achievementProgress = 0;
        // Checks the 25 keys "Achievement_0" to "Achievement_24". This class never writes
        // "Achievement_0", so from this class the count can reach 24.
        for(int s = 0; s < 25; s++)
        {
            // Only an exact value of 1 counts as unlocked.
            if(PlayerPrefs.GetInt("Achievement_" + s) == 1)
            {
                achievementProgress++;
            }
               
            
        }
    }

    void Update()
    {   
        // Shows the stored count and does not recount it.
        achievementProgressTxt.text = achievementProgress + "/24";

        // Saving every field every frame means changes made by Start or resetProgress reach
        // PlayerPrefs within one frame.
        PlayerPrefs.SetInt("Achievement_1", Achievement_one);
        PlayerPrefs.SetInt("Achievement_2", Achievement_two);
        PlayerPrefs.SetInt("Achievement_3", Achievement_three);
        PlayerPrefs.SetInt("Achievement_4", Achievement_four);
        PlayerPrefs.SetInt("Achievement_5", Achievement_five);
        PlayerPrefs.SetInt("Achievement_6", Achievement_six);
        PlayerPrefs.SetInt("Achievement_7", Achievement_seven);
        PlayerPrefs.SetInt("Achievement_8", Achievement_eight);
        PlayerPrefs.SetInt("Achievement_9", Achievement_nine);
        PlayerPrefs.SetInt("Achievement_10", Achievement_ten);
        PlayerPrefs.SetInt("Achievement_11", Achievement_eleven);
        PlayerPrefs.SetInt("Achievement_12", Achievement_twelve);
        PlayerPrefs.SetInt("Achievement_13", Achievement_thirteen);
        PlayerPrefs.SetInt("Achievement_14", Achievement_fourteen);
        PlayerPrefs.SetInt("Achievement_15", Achievement_fifteen);
        PlayerPrefs.SetInt("Achievement_16", Achievement_sixteen);
        PlayerPrefs.SetInt("Achievement_17", Achievement_seventeen);
        PlayerPrefs.SetInt("Achievement_18", Achievement_eightteen);
        PlayerPrefs.SetInt("Achievement_19", Achievement_nineteen);
        PlayerPrefs.SetInt("Achievement_20", Achievement_twenty);
        PlayerPrefs.SetInt("Achievement_21", Achievement_twentyone);
        PlayerPrefs.SetInt("Achievement_22", Achievement_twentytwo);
        PlayerPrefs.SetInt("Achievement_23", Achievement_twentythree);
        PlayerPrefs.SetInt("Achievement_24", Achievement_twentyfour);

        // Reads back the value just written, so each object mirrors its field. A value of 1 shows
        // it and any other value hides it.
        if(PlayerPrefs.GetInt("Achievement_1") == 1)
        {
            achievement_one_GO.SetActive(true);
        }
        else
        {
            achievement_one_GO.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Achievement_2") == 1)
        {
            achievement_two_GO.SetActive(true);
        }
        else
        {
            achievement_two_GO.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Achievement_3") == 1)
        {
            achievement_three_GO.SetActive(true);
        }
        else
        {
            achievement_three_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_4") == 1)
        {
            achievement_four_GO.SetActive(true);
        }
        else
        {
            achievement_four_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_5") == 1)
        {
            achievement_five_GO.SetActive(true);
        }
        else
        {
            achievement_five_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_6") == 1)
        {
            achievement_six_GO.SetActive(true);
        }
        else
        {
            achievement_six_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_7") == 1)
        {
            achievement_seven_GO.SetActive(true);
        }
        else
        {
            achievement_seven_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_8") == 1)
        {
            achievement_eight_GO.SetActive(true);
        }
        else
        {
            achievement_eight_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_9") == 1)
        {
            achievement_nine_GO.SetActive(true);
        }
        else
        {
            achievement_nine_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_10") == 1)
        {
            achievement_ten_GO.SetActive(true);
        }
        else
        {
            achievement_ten_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_11") == 1)
        {
            achievement_eleven_GO.SetActive(true);
        }
        else
        {
            achievement_eleven_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_12") == 1)
        {
            achievement_twelve_GO.SetActive(true);
        }
        else
        {
            achievement_twelve_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_13") == 1)
        {
            achievement_thirteen_GO.SetActive(true);
        }
        else
        {
            achievement_thirteen_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_14") == 1)
        {
            achievement_fourteen_GO.SetActive(true);
        }
        else
        {
            achievement_fourteen_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_15") == 1)
        {
            achievement_fifteen_GO.SetActive(true);
        }
        else
        {
            achievement_fifteen_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_16") == 1)
        {
            achievement_sixteen_GO.SetActive(true);
        }
        else
        {
            achievement_sixteen_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_17") == 1)
        {
            achievement_seventeen_GO.SetActive(true);
        }
        else
        {
            achievement_seventeen_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_18") == 1)
        {
            achievement_eightteen_GO.SetActive(true);
        }
        else
        {
            achievement_eightteen_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_19") == 1)
        {
            achievement_nineteen_GO.SetActive(true);
        }
        else
        {
            achievement_nineteen_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_20") == 1)
        {
            achievement_twenty_GO.SetActive(true);
        }
        else
        {
            achievement_twenty_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_21") == 1)
        {
            achievement_twentyone_GO.SetActive(true);
        }
        else
        {
            achievement_twentyone_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_22") == 1)
        {
            achievement_twentytwo_GO.SetActive(true);
        }
        else
        {
            achievement_twentytwo_GO.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Achievement_23") == 1)
        {
            achievement_twentythree_GO.SetActive(true);
        }
        else
        {
            achievement_twentythree_GO.SetActive(false);
        }
        // The last pair is handled the same way as the others.
        if(PlayerPrefs.GetInt("Achievement_24") == 1)
        {
            achievement_twentyfour_GO.SetActive(true);
        }
        else
        {
            achievement_twentyfour_GO.SetActive(false);
        }
        

        


        
    }

    /// <summary>
    /// Two-step reset. The first call only changes the label, and the second clears everything.
    /// </summary>
    public void resetProgress()
    {
        resetConfirmation++;
        Debug.Log(resetConfirmation);
        if(resetConfirmation == 1)
        {
            reset.text = "sure?";
        }
        // The other scripts' static flags are zeroed as well, because otherwise the next Start
        // would set the fields back to 1 from them.
        if(resetConfirmation == 2)
        {
            Achievement_one = 0;
             // Zeroing the shared error count removes the basis for both the 50 and the 100
             // threshold.
             error_spawn.total_errors = 0;
            Achievement_two = 0;
             error_spawn.total_errors = 0;
            Achievement_three = 0;
             script_bsod.achievement_3 = 0;
            Achievement_four = 0;
             error_speed.achievement_4 = 0;
            Achievement_five = 0;
             error_speed.achievement_5 = 0;
            Achievement_six = 0;
             script_inputfield.achievement_6 = 0;
            Achievement_seven = 0;
             script_inputfield.achievement_7 = 0;
            Achievement_eight = 0;
             script_inputfield.achievement_8 = 0;
            Achievement_nine = 0;
             error_custom.achievement_9 = 0;
            Achievement_ten = 0;
             script_matrix.achievement_10 = 0;
            Achievement_eleven = 0;
             script_matrix.achievement_11 = 0;
            Achievement_twelve = 0;
             script_musicalfaces.achievement_12 = 0;
            Achievement_thirteen = 0;
             script_illuminati.achievement_13 = 0;
            Achievement_fourteen = 0;
             script_inputfield.achievement_14 = 0;
            Achievement_fifteen = 0;
             script_inputfield.achievement_15 = 0;
            Achievement_sixteen = 0;
             script_spooky.achievement_16 = 0;
            Achievement_seventeen = 0;
             script_inputfield.achievement_17 = 0;
            Achievement_eightteen = 0;
             script_activate.achievement_18 = 0;
            Achievement_nineteen = 0;
             script_activate.achievement_19 = 0;
            Achievement_twenty = 0;
             script_activate.achievement_20 = 0;
            Achievement_twentyone = 0;
             script_activate.achievement_21 = 0;
            Achievement_twentytwo = 0;
             script_inputfield.achievement_22 = 0;
            Achievement_twentythree = 0;
             branchingErrors.achievement_23 = 0;
            Achievement_twentyfour = 0;
             script_activate.achievement_24 = 0;
            // Cleared here directly because the count is only recomputed in Start. The saved keys
            // become 0 when the next Update writes the fields.
            achievementProgress = 0;
            reset.text = "Reset?";
            // Makes the next reset need two clicks again.
            resetConfirmation = 0;
        }
    }
}
