/*
 * Lets the player build a custom error message and choose its icon. custom_error copies the text
 * of four input fields into static strings and sets the static custom_error_active flag and
 * achievement_9. custom_icon steps a 1-based counter through 23 sprites shown on one Image. Start
 * sets the counter to 1, and Update puts the first sprite back whenever the counter is 1.
 * achievement_9 is polled by the achievements script.
 */
using UnityEngine;
using UnityEngine.UI;

public class error_custom : MonoBehaviour
{
    #region achievement
    /// <summary>
    /// Set to 1 by custom_error. The achievements script reads it once in its Start and zeroes it
    /// when progress is reset.
    /// </summary>
    public static int achievement_9;
    #endregion

    
    /// <summary>
    /// Set to true by both custom_error and custom_icon; nothing in this class sets it back to
    /// false.
    /// </summary>
    public static bool custom_error_active;
    [Header("Custom texts")]
    public InputField title_custom;
    public InputField dialogue_custom;
    public InputField button1_custom;
    public InputField button2_custom;
    /// <summary>
    /// Holds the text of the fields at the moment custom_error ran, so later edits to the fields
    /// are not seen here until it is called again.
    /// </summary>
    public static string title_str;
    public static string dialogue_str;
    public static string button1_str;
    public static string button2_str;

    [Header("Error Icons")]
    public static int icon_count;
    /// <summary>
    /// Copies icon_count every frame so the shared static value can be seen as a field in the
    /// Inspector.
    /// </summary>
    public int checkk;
    public Image error_icon;
    public Sprite error_icon_x;
    public Sprite error_icon_control;
    public Sprite error_icon_exclamation;
    public Sprite error_icon_exclamation2;
    public Sprite error_icon_i;
    public Sprite error_icon_question;
    public Sprite error_icon_windows;
    public Sprite error_icon_trash;
    public Sprite error_icon_trashEmpty;
    public Sprite error_icon_disc;
    public Sprite error_icon_exe;
    public Sprite error_icon_star;
    public Sprite error_icon_folder;
    public Sprite error_icon_folderEmpty;
    public Sprite error_icon_console;
    public Sprite error_icon_cancel;
    public Sprite error_icon_admin;
    public Sprite error_icon_computer;
    public Sprite error_icon_eject;
    public Sprite error_icon_lowInternet;
    public Sprite error_icon_user;
    public Sprite error_icon_users;
    public Sprite error_icon_thonk;

    

    // Start is called before the first frame update
    void Start()
    {
        // The static counter keeps its value between instances, so it is reset here to start on
        // the first icon.
        icon_count = 1;
    }

    // Update is called once per frame
    void Update()
    {
        checkk = icon_count;

        // Runs every frame. It also shows the first icon again after custom_icon wraps the counter
        // from 24 to 1, because that call does not set a sprite itself.
        if(icon_count == 1)
        {
            error_icon.sprite = error_icon_x;
        }
    }

    public void custom_error()
    {
        // Takes one snapshot of all four fields when this is called.
        title_str = title_custom.text;
        dialogue_str = dialogue_custom.text;
        button1_str = button1_custom.text;
        button2_str = button2_custom.text;
        custom_error_active = true;
        Debug.Log("CUSTOM ERROR: ACTIVE");
        achievement_9 = 1;
    }

    public void custom_icon()
    {
        // Incremented before the checks, so a first click from 1 moves to 2 and shows the control
        // icon rather than the x icon.
        icon_count++;
        custom_error_active = true;
        if (icon_count == 1)
        {
            error_icon.sprite = error_icon_x;
        }
        if (icon_count == 2)
        {
            error_icon.sprite = error_icon_control;
        }
        if (icon_count == 3)
        {
            error_icon.sprite = error_icon_exclamation;
        }
        if (icon_count == 4)
        {
            error_icon.sprite = error_icon_exclamation2;
        }
        if (icon_count == 5)
        {
            error_icon.sprite = error_icon_i;
        }
        if (icon_count == 6)
        {
            error_icon.sprite = error_icon_question;
        }
        if (icon_count == 7)
        {
            error_icon.sprite = error_icon_windows;
        }
        if (icon_count == 8)
        {
            error_icon.sprite = error_icon_trash;
        }
        if (icon_count == 9)
        {
            error_icon.sprite = error_icon_trashEmpty;
        }
        if (icon_count == 10)
        {
            error_icon.sprite = error_icon_disc;
        }
        if (icon_count == 11)
        {
            error_icon.sprite = error_icon_exe;
        }
        if (icon_count == 12)
        {
            error_icon.sprite = error_icon_star;
        }

        if (icon_count == 13)
        {
            error_icon.sprite = error_icon_folder;
        }
        if (icon_count == 14)
        {
            error_icon.sprite = error_icon_folderEmpty;
        }

        if (icon_count == 15)
        {
            error_icon.sprite = error_icon_console;
        }
        if (icon_count == 16)
        {
            error_icon.sprite = error_icon_cancel;
        }
        if (icon_count == 17)
        {
            error_icon.sprite = error_icon_admin;
        }
        if (icon_count == 18)
        {
            error_icon.sprite = error_icon_computer;
        }
        if (icon_count == 19)
        {
            error_icon.sprite = error_icon_eject;
        }
        if (icon_count == 20)
        {
            error_icon.sprite = error_icon_lowInternet;
        }
        if (icon_count == 21)
        {
            error_icon.sprite = error_icon_user;
        }
        if (icon_count == 22)
        {
            error_icon.sprite = error_icon_users;
        }
        if (icon_count == 23)
        {
            error_icon.sprite = error_icon_thonk;
        }
        // At 24 the counter wraps to 1 but no sprite is set in this call. The last sprite stays on
        // screen until the next Update sets the x icon, so a full cycle takes 23 clicks.
        if (icon_count == 24)
        {
            icon_count = 1;
        }
        
    }
}
