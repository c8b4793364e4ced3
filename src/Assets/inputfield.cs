/*
 * Drives the error-dialog template and the activation-code box. On start it fills the template
 * either from the custom error settings held statically in error_custom or from the default
 * activation message. code_submit then compares the typed text with a set of exact codes. A match
 * may rewrite the template's icon, texts and sound key, show hidden objects, load another scene,
 * spawn an extra dialog or stop the spawner, and most matches also set a static achievement flag
 * to 1.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class script_inputfield : MonoBehaviour
{
    public bool errorspawner_active = true;

    public bool ee_illuminati;

    public GameObject wannacryexe;
    public bool wannacryexe_active = false;

    public GameObject clippyexe;
    public bool clippyexe_active = false;

    public GameObject bonzibuddy;
    public bool bonzibuddy_active = false;

    public GameObject errorspawner;
    public GameObject matrix;
    public bool matrix_active = false;

    public GameObject halloween;
    public bool halloween_active = false;

    

    // ACHIEVEMENTS
    [Header("Achievements")]
    public static int achievement_6;
    public static int achievement_7;
    public static int achievement_8;
    public static int achievement_14;
    public static int achievement_15;
    public static int achievement_17;
    public static int achievement_22;

    // Windows Activation
    public InputField enter_code;
    public Text windows_active;
    public GameObject activatewindows_watermark;

    // ERROR TEMPLATE COMPONENTS
    [Header("Basic Error Template")]
    public Text error_Title;
    public Text error_Dialogue;
    public Text error_button1;
    public Text error_button2;

    // EASTER EGG ICONS
    [Header("Error Icons: Easter Egg")]
    public Image error_icon;
    public Sprite error_icon_x;
    public Sprite error_icon_barrybones;
    public Sprite error_icon_zennevia;
    public Sprite error_icon_illuminati;
    public Sprite error_icon_aaldd;
    public Sprite error_icon_discord;

    // DEFAULT ERROR ICONS
    [Header("Error Icons")]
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

    //ERROR SPAWN
    public error_spawn errorSpawn;

    public GameObject branchingError;
    public GameObject clone;
    public GameObject canvas;

    // Use this for initialization
    void Start()
    {
        // Custom settings take priority over the default text. The null-coalescing turns any unset
        // string into an empty label instead of passing null through.
        if (error_custom.custom_error_active)
        {
            error_Title.text = error_custom.title_str ?? "";
            error_Dialogue.text = error_custom.dialogue_str ?? "";
            error_button1.text = error_custom.button1_str ?? "";
            error_button2.text = error_custom.button2_str ?? "";

            // icon_count selects one of 23 sprites: 1 is error_icon_x, and 2 to 23 follow the
            // order of the default icon fields. Any other value leaves whatever sprite the Image
            // already had.
            if (error_custom.icon_count == 1)
            {
                error_icon.sprite = error_icon_x;
            }
            else if (error_custom.icon_count == 2)
            {
                error_icon.sprite = error_icon_control;
            }
            else if (error_custom.icon_count == 3)
            {
                error_icon.sprite = error_icon_exclamation;
            }
            else if (error_custom.icon_count == 4)
            {
                error_icon.sprite = error_icon_exclamation2;
            }
            else if (error_custom.icon_count == 5)
            {
                error_icon.sprite = error_icon_i;
            }
            else if (error_custom.icon_count == 6)
            {
                error_icon.sprite = error_icon_question;
            }
            else if (error_custom.icon_count == 7)
            {
                error_icon.sprite = error_icon_windows;
            }
            else if (error_custom.icon_count == 8)
            {
                error_icon.sprite = error_icon_trash;
            }
            else if (error_custom.icon_count == 9)
            {
                error_icon.sprite = error_icon_trashEmpty;
            }
            else if (error_custom.icon_count == 10)
            {
                error_icon.sprite = error_icon_disc;
            }
            else if (error_custom.icon_count == 11)
            {
                error_icon.sprite = error_icon_exe;
            }
            else if (error_custom.icon_count == 12)
            {
                error_icon.sprite = error_icon_star;
            }
            else if (error_custom.icon_count == 13)
            {
                error_icon.sprite = error_icon_folder;
            }
            else if (error_custom.icon_count == 14)
            {
                error_icon.sprite = error_icon_folderEmpty;
            }
            else if (error_custom.icon_count == 15)
            {
                error_icon.sprite = error_icon_console;
            }
            else if (error_custom.icon_count == 16)
            {
                error_icon.sprite = error_icon_cancel;
            }
            else if (error_custom.icon_count == 17)
            {
                error_icon.sprite = error_icon_admin;
            }
            else if (error_custom.icon_count == 18)
            {
                error_icon.sprite = error_icon_computer;
            }
            else if (error_custom.icon_count == 19)
            {
                error_icon.sprite = error_icon_eject;
            }
            else if (error_custom.icon_count == 20)
            {
                error_icon.sprite = error_icon_lowInternet;
            }
            else if (error_custom.icon_count == 21)
            {
                error_icon.sprite = error_icon_user;
            }
            else if (error_custom.icon_count == 22)
            {
                error_icon.sprite = error_icon_users;
            }
            else if (error_custom.icon_count == 23)
            {
                error_icon.sprite = error_icon_thonk;
            }


            Debug.Log("CUSTOM ERROR: SET");
        }

        else
        {
            // Without custom settings the template gets the activation dialog, the same values the
            // default code restores later, plus the matching background sound key.
            error_icon.sprite = error_icon_x;
            error_Title.text = "Activate Windows";
            error_Dialogue.text = "You need to activate Windows in order to continue.";
            error_button1.text = "Ok";
            error_button2.text = "Ok";
            // error_sound is a static on the error_spawn class, so the key is shared rather than
            // tied to the errorSpawn instance.
            error_spawn.error_sound = "windows_background";
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    // FUNCTIONS
    public void code_submit()
    {
        Debug.Log(enter_code.text);

        // This is an exact, case-sensitive comparison with no trimming. The digits are the same
        // ones the BSOD screen can show in one of its random messages.
        if (enter_code.text == "110102")
        {
            Debug.Log("Windows Activated");

            windows_active.text = "Active";

            activatewindows_watermark.gameObject.SetActive(false);

            error_icon.sprite = error_icon_x;
            error_Title.text = "Update Required!";
            error_Dialogue.text = "Windows requires an update, we will either update now or forcefully update later, so it really doesn't matter what you say.";
            error_button1.text = "Yes";
            error_button2.text = "Yes";
            error_spawn.error_sound = "windows_background";

            achievement_6 = 1;

            // Activation ends the flood by switching off the whole spawner object, while the
            // matrix object is shown. This differs from the no error code, which only clears the
            // spawner's flag.
            matrix.gameObject.SetActive(true);

            errorspawner.gameObject.SetActive(false);
        }


        // Restores the default template, for example after an easter-egg code has changed it.
        if (enter_code.text == "default")
        {
            error_icon.sprite = error_icon_x;
            error_Title.text = "Activate Windows";
            error_Dialogue.text = "You need to activate Windows in order to continue.";
            error_button1.text = "Ok";
            error_button2.text = "Ok";
            error_spawn.error_sound = "windows_background";
        }

        // EASTER EGGS
        if (enter_code.text == "barrybones")
        {
            // Each easter-egg code swaps the template's icon, texts and sound key together. The
            // new look stays until another code replaces it, and only the default code brings back
            // the original.
            error_icon.sprite = error_icon_barrybones;
            error_Title.text = "BARRYBONES";
            error_Dialogue.text = "dasdaboneesssss";
            error_button1.text = "barry";
            error_button2.text = "bones";
            error_spawn.error_sound = "barrybones";
            Debug.Log("bb active");

            achievement_7 = 1;
        }

        if (enter_code.text == "zennevia")
        {
            error_icon.sprite = error_icon_zennevia;
            error_Title.text = "ZENNEVIA";
            error_Dialogue.text = "hey ;)";
            error_button1.text = "mal";
            error_button2.text = "gow";
            error_spawn.error_sound = "windows_ding";

            achievement_8 = 1;
        }
        
        
        if (enter_code.text == "zorvik")
        {
            error_icon.sprite = error_icon_aaldd;
            error_Title.text = "zorvik the moderator";
            error_Dialogue.text = "";
            error_button1.text = "zorvik";
            error_button2.text = "kivroz";
            error_spawn.error_sound = "aaldd";

            // Integer Range excludes the upper bound, so random_text is 1, 2 or 3, and one of the
            // three lines below always replaces the empty dialogue set above.
            int random_text = UnityEngine.Random.Range(1, 4);

            if (random_text == 1)
            {
                error_Dialogue.text = "Hey! No posting NSFW!";
            }
            else if (random_text == 2)
            {
                error_Dialogue.text = "Stop right there spammer!";
            }
            else if (random_text == 3)
            {
                error_Dialogue.text = "You get a warning!\nYou get a warning!\nYou get a warning!\nYou get a warning!\nEverybody gets a warning!";
            }

            achievement_14 = 1;
        }

        if (enter_code.text == "discord")
        {
            error_icon.sprite = error_icon_discord;
            error_Title.text = "local idiot spams @everyone";
            error_Dialogue.text = "@everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone @everyone";
            error_button1.text = "kick them";
            error_button2.text = "ban them";
            error_spawn.error_sound = "discord_ping";

            achievement_15 = 1;
        }


        if (enter_code.text == "halloween")
        {
            // This only shows the object; nothing in this class hides it again.
            halloween.gameObject.SetActive(true);
        }

        if (enter_code.text == "wxps")
        {
            // Shows all three program windows at once. Unlike the separate openers in
            // script_activate, this does not set their individual achievement flags, only
            // achievement_17.
            bonzibuddy.gameObject.SetActive(true);
            clippyexe.gameObject.SetActive(true);
            wannacryexe.gameObject.SetActive(true);

            achievement_17 = 1;
        }
        
        
        if (enter_code.text == "glitch")
        {
            // The scene is loaded directly rather than through script_changescene, so
            // current_scene keeps its previous label.
            SceneManager.LoadScene ("Windows XP");

            achievement_22 = 1;
        }

        if (enter_code.text == "minecraft")
        {
            // The second argument both reparents the template to the canvas and passes the canvas
            // as the parent, so the new dialog is created under the canvas.
            clone = Instantiate(branchingError, branchingError.transform.parent = canvas.transform);
            clone.transform.localScale = new Vector3(1f, 1f, 1f);
            // Integer ranges exclude the maximum, so the clone is placed at x from -700 to 699 and
            // y from -400 to 499 in the canvas's local space, with its scale reset to 1.
            clone.transform.localPosition = new Vector3(Random.Range(-700, 700), Random.Range(-400, 500), 0);
        }

        // STOP THE ERRORS
        if (enter_code.text == "no error")
        {
            // This only clears the flag on the referenced error_spawn component; the spawner
            // object itself stays active.
            errorSpawn.spawner_active = false;
        }
    }
}
