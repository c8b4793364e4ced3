/*
 * Plays a scripted Clippy conversation driven by a tap counter. increment_tap raises tap_count,
 * and Update checks it every frame, setting the dialog text and both button labels for counts 1 to
 * 12. At count 11 the dialog also keeps jumping to random spots.
 */
using UnityEngine;
using UnityEngine.UI;

public class clippy : MonoBehaviour
{
  public Text clippy_text;
  public GameObject clippy_go;
  public Text clippy_button_text;
  public Text clippy_button_text2;
  /// <summary>
  /// At 0 the scene's own text stays; above 12 no branch matches, so the count-12 text remains.
  /// </summary>
  public int tap_count;
  // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {
    // Runs every frame and reassigns the same strings while the count is unchanged. These are
    // separate ifs, but at most one can match.
    if (tap_count == 1)
    {
      clippy_text.text = "Excuse me? You wouldn't like my help? Is that correct?";
      clippy_button_text.text = "Yes";
      clippy_button_text2.text = "Yes";
    }
    if (tap_count == 2)
    {
      clippy_text.text = "This must be an error. I'm sure that you require my assitance!";
      clippy_button_text.text = "No!";
      clippy_button_text2.text = "No!";
    }
    if (tap_count == 3)
    {
      clippy_text.text = "I'm not leaving until I assist you with something.";
      clippy_button_text.text = "Go Away!";
      clippy_button_text2.text = "Go Away!";

    }
    if (tap_count == 4)
    {
      clippy_text.text = "What do you mean 'Go Away'? Allow me to assist you in using Windows 10!";
      clippy_button_text.text = "NO";
      clippy_button_text2.text = "NO";
    }
    if (tap_count == 5)
    {
      clippy_text.text = "You seem to be getting a little angry, all I'm trying to do is assist you.";
      clippy_button_text.text = "Go Away";
      clippy_button_text2.text = "Go Away";
    }
    if (tap_count == 6)
    {
      clippy_text.text = "So I'm assuming that you dont require any assistance as of right now?";
      clippy_button_text.text = "Correct";
      clippy_button_text2.text = "Correct";
    }
    if (tap_count == 7)
    {
      clippy_text.text = "Well, that's too bad... For you.";
      clippy_button_text.text = "What?";
      clippy_button_text2.text = "What?";
    }
    if (tap_count == 8)
    {
      clippy_text.text = "I'll get you back for this!";
      clippy_button_text.text = "What!?";
      clippy_button_text2.text = "What!?";
    }
    if (tap_count == 9)
    {
      clippy_text.text = "You heard me, I'll get my revenge for how you've been treating me!";
      clippy_button_text.text = "How?";
      clippy_button_text2.text = "How?";
    }
    if (tap_count == 10)
    {
      clippy_text.text = "Oh, you'll see! Hehehe!";
      clippy_button_text.text = "Huh!?";
      clippy_button_text2.text = "Huh!?";
    }
    if (tap_count == 11)
    {
      clippy_text.text = "HAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHA!";
      clippy_button_text.text = "STOP!";
      clippy_button_text2.text = "STOP!";
      // Because this sits in Update, the dialog jumps to a new random spot every frame while the
      // count is 11 (x in -750..749, y in -350..249). Reaching 12 means tapping it mid-jump.
      clippy_go.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    }
    if (tap_count == 12)
    {
      clippy_text.text = "You managed to catch me huh? Not too shabby, I must say...";
      clippy_button_text.text = ":)";
      // The only step where the two labels differ.
      clippy_button_text2.text = "(:";
    }
  }



  public void launch_clippy()
  {
    clippy_go.gameObject.SetActive(true);
  }

  public void increment_tap()
  {
    // Has no upper bound.
    tap_count++;
  }
}
