/*
 * Cycles a text box through five fixed hints. next_hint only bumps a counter, and Update rewrites
 * the text from that counter every frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class script_hints : MonoBehaviour
{
    public Text hint_text;
    public int hint_count;

    // Use this for initialization
    void Start()
    {
        hint_count = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Wrap before displaying: from hint 5, next_hint makes the count 6, and this frame resets
        // it to 1 so the first hint shows again.
        if (hint_count > 5)
        {
            hint_count = 1;
        }

        if (hint_count == 1)
        {
            hint_text.text = "<b><i>Hint:</i></b> You can drag and move the errors around, just press and hold down on one!";
        }

        if (hint_count == 2)
        {
            hint_text.text = "<b><i>Hint:</i></b> You can activate windows by pressing the start menu then going into settings.";
        }

         if (hint_count == 3)
        {
            hint_text.text = "<b><i>Hint:</i></b> Looking for the windows activation code? Try reading one of the error codes in the BSOD!";
        }

        if (hint_count == 4)
        {
            hint_text.text = "<b><i>Hint:</i></b> Try typing 'barrybones' into the windows activation box!";
        }

        if (hint_count == 5)
        {
            hint_text.text = "<b><i>Hint:</i></b> Try typing 'zennevia' into the windows activation box!";
        }
    }

    public void next_hint()
    {
        hint_count = hint_count + 1;
    }

}
