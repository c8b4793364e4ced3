/*
 * Holds the error spawn interval in seconds as the static errorspeed_int, which starts at 5.
 * increase_int and decrease_int change it by one, and Update floors it at 0 and sets achievement
 * flags at 0 and above 15. error_spawn reads the value in its Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class error_speed : MonoBehaviour
{
    #region achievement
    public static int achievement_4;
    public static int achievement_5;
    #endregion

    public static int errorspeed_int = 5;
    public Text errorspeed_text;

    
    
    
    // Start is called before the first frame update
    void Start()
    {
        
        
    }

    private void Update()
    {
        // Rewritten every frame, so the number-only text set by the buttons is replaced on the
        // next frame.
        errorspeed_text.text = "Change the rate at which the errors appear per second.\n\nErrors will appear every " + errorspeed_int + " second(s)";
        // A decrease from 0 gives -1, which the next Update raises back to 0.
        if(errorspeed_int < 0)
        {
            errorspeed_int = 0;
            errorspeed_text.text = errorspeed_int + "";
        }
        if(errorspeed_int == 0)
        {
            achievement_4 = 1;
        }
        // For example, 16 sets achievement_5.
        if(errorspeed_int > 15)
        {
            achievement_5 = 1;
        }
    }

    public void increase_int()
    {
        errorspeed_int++;
        Debug.Log("Increased int!");
        errorspeed_text.text = errorspeed_int + "";
    }
    public void decrease_int()
    {
        errorspeed_int--;
        Debug.Log("Decreased int!");
        errorspeed_text.text = errorspeed_int + "";
    }

    
}
