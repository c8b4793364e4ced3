/*
 * Holds the desktop's pop-up windows and shows or hides them from public callbacks. Most toggles
 * flip a bool and then show or hide the matching object to match it. The start menu instead stays
 * in place and is driven through animator triggers. Opening some windows also sets a static
 * achievement flag to 1, which is shared by every instance of the class and is never reset here.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;


public class script_activate : MonoBehaviour
{
    // ACHIEVEMENTS 
    public static int achievement_18;
    public static int achievement_19;
    public static int achievement_20;
    public static int achievement_21;
    public static int achievement_24;

    // Start Menu
    public GameObject startmenu;
    public bool startmenu_active = false;
    public Animator animStartmenu;

    // Settings
    public GameObject settings;
    public bool settings_active = false;

    // Ã Windows
    public GameObject a_windows;
    public bool a_windows_active = false;

    // Recycling Bin
    public GameObject trash;
    public bool trash_active = false;

    //BonziBuddy
    public GameObject bonzibuddy;
    public bool bonzibuddy_active = false;

    //ClippyEXE
    public GameObject clippyexe;
    public bool clippyexe_active = false;

    //WannaCryEXE
    public GameObject wannacryexe;
    public bool wannacryexe_active = false;

    //Folder: FreshMemes
    public GameObject folder_freshmemes;
    public bool folder_freshmemes_active = false;

    // Microsoft Edge
    public GameObject microsoftEdge;
    bool msEdgeIsActive;


    //FUNCTIONS
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    // START MENU
    public void activate_startmenu()
    {
        // The start menu object is never deactivated here. Opening and closing are done by the
        // animator triggers, so the bool only tracks which trigger to fire next: two calls in a
        // row fire open, then close.
        startmenu_active = !startmenu_active;

        if (startmenu_active == true)
        {
                animStartmenu.SetTrigger("open");
        }

        if (startmenu_active == false)
        {
            animStartmenu.SetTrigger("close");
        }

    }
    // SETTINGS
    public void activate_settings()
    {
        settings_active = !settings_active;

        if (settings_active == true)
        {
            settings.gameObject.SetActive(true);
        }

        if (settings_active == false)
        {
            settings.gameObject.SetActive(false);
        }
    }
    // Ã WINDOWS
    public void activate_a_windows()
    {
        a_windows_active = !a_windows_active;

        if (a_windows_active == true)
        {
            a_windows.gameObject.SetActive(true);
        }

        if (a_windows_active == false)
        {
            a_windows.gameObject.SetActive(false);
        }
    }
    // RECYCLING BIN
    public void activate_trash()
    {
        trash_active = !trash_active;

        if (trash_active == true)
        {
            trash.gameObject.SetActive(true);
        }

        if (trash_active == false)
        {
            trash.gameObject.SetActive(false);
        }
    }

    //BonziBuddy
    public void activate_bonzibuddy()
    {
        bonzibuddy.gameObject.SetActive(true);
        // The flag is set to 1 rather than incremented, so it stays a yes/no marker however often
        // the window is opened.
        achievement_18 = 1;
    }

    //ClippyEXE
    public void activate_clippy()
    {
        clippyexe.gameObject.SetActive(true);
        achievement_19 = 1;
    }

    //WannaCryEXE
    public void activate_wannacry()
    {
        wannacryexe.gameObject.SetActive(true);
        achievement_20 = 1;
    }
    /// <summary>
    /// Only this window has a separate close method. The other two one-way openers above have no
    /// hiding counterpart in this class.
    /// </summary>
    public void deactivate_wannacry()
    {
        wannacryexe.gameObject.SetActive(false);
    }

    //Folder: FreshMemes
    public void activate_folder_freshmemes()
    {
        folder_freshmemes_active = !folder_freshmemes_active;

        // Visibility is flipped from the object's own active state, not from the bool on the line
        // above, so each call reverses whatever is currently on screen.
        folder_freshmemes.gameObject.SetActive(!folder_freshmemes.gameObject.active);
        achievement_21 = 1;
    }

    public void openMSEdge()
    {
        msEdgeIsActive = !msEdgeIsActive;

        // Here the bool alone decides visibility: the first call shows the window and the second
        // hides it. The achievement flag is set again on every call.
        microsoftEdge.SetActive(msEdgeIsActive);
        achievement_24 = 1;
    }
}
