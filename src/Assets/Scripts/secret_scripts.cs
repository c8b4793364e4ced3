/*
 * Counts presses on four hidden buttons, destroying each one once it is pressed. On the fourth
 * count it rewrites the shared error dialog, sets error_spawn's sound name and raises a static
 * achievement flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class script_illuminati : MonoBehaviour
{
  public int count;
  /// <summary>
  /// Static, so it is shared across instances; it is set to 1 here and never reset.
  /// </summary>
  public static int achievement_13;

  public GameObject first_press;
  public GameObject second_press;
  public GameObject third_press;
  public GameObject fourth_press;

  [Header("Basic Error Template")]
  public Text error_Title;
  public Text error_Dialogue;
  public Text error_button1;
  public Text error_button2;
  public Image error_icon;

  public Sprite error_icon_illuminati;



  // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }

  public void press_1()
  {
    count++;
    illuminati_error();
    // Destroying the button after counting lets each button add to count only once.
    Destroy(first_press);
  }

  public void press_2()
  {
    count++;
    illuminati_error();
    Destroy(second_press);
  }

  public void press_3()
  {
    count++;
    illuminati_error();
    Destroy(third_press);
  }

  public void press_4()
  {
    count++;
    illuminati_error();
    Destroy(fourth_press);
  }


  public void illuminati_error()
  {
    // Starting from 0, this triggers only at the fourth press; earlier presses change nothing.
    if (count >= 4)
    {
      error_icon.sprite = error_icon_illuminati;
      error_Title.text = "Attention!";
      error_Dialogue.text = "Illuminati would like to know your location. Accept?";
      error_button1.text = "Of course!";
      error_button2.text = "I Submit";
      error_spawn.error_sound = "ee_illuminati";
      achievement_13 = 1;
    }
  }



}
