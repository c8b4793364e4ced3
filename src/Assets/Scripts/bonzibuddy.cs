/*
 * Runs a timed, self-playing Bonzi Buddy routine: on Start it schedules 28 coroutines at once,
 * each waiting its own delay before changing the speech text, the pose sprite and the on-screen
 * position, and sometimes playing a clip. The steps share no state and do not call each other. The
 * order of the show comes only from the delay numbers passed in Start. Question steps and
 * punchline steps alternate five seconds apart. The last step hides the bonzi_buddy object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bonzibuddy : MonoBehaviour
{

  /// <summary>
  /// Overwritten by every timed step, so whatever the scene holds here stays visible only until the
  /// first step fires at 4 seconds.
  /// </summary>
  public Text bonzi_text;

  /// <summary>
  /// The object that launch_bonzi_buddy shows and the final step hides; the steps move this
  /// component's own transform, not this object's.
  /// </summary>
  public GameObject bonzi_buddy;
  public Image bonzi_image;
  /// <summary>
  /// In the joke pairs, bonzi_sprite is the pose for each question and bonzi_sprite5 the pose for
  /// each punchline; bonzi_sprite2 to bonzi_sprite4 appear only in the intro and laugh steps.
  /// </summary>
  public Sprite bonzi_sprite;
  public Sprite bonzi_sprite2;
  public Sprite bonzi_sprite3;
  public Sprite bonzi_sprite4;
  public Sprite bonzi_sprite5;

  /// <summary>
  /// Clips bonzi_joke to bonzi_joke10 each play once, at the question step of jokes one to ten in
  /// order, with bonzi_joke at 20 s and bonzi_joke10 at 120 s.
  /// </summary>
  public AudioSource bonzi_joke;
  public AudioSource bonzi_joke2;
  public AudioSource bonzi_joke3;
  public AudioSource bonzi_joke4;
  public AudioSource bonzi_joke5;
  public AudioSource bonzi_joke6;
  public AudioSource bonzi_joke7;
  public AudioSource bonzi_joke8;
  public AudioSource bonzi_joke9;
  public AudioSource bonzi_joke10;
  /// <summary>
  /// bonzi_laugh2 plays twice, at 105 s and again at the goodbye at 135 s; the other two laughs
  /// play once each.
  /// </summary>
  public AudioSource bonzi_laugh;
  public AudioSource bonzi_laugh2;
  public AudioSource bonzi_laugh3;



  // Use this for initialization
  void Start()
  {
    // All coroutines start in the same frame, and each argument is a delay in seconds from now,
    // not from the previous step. Moving a line here does not change when it fires; only editing
    // the number does. The first four are 4 s apart, then the steps run every 5 s from 20 to 135.
    StartCoroutine(bonzi_buddy_1(4));
    StartCoroutine(bonzi_buddy_2(8));
    StartCoroutine(bonzi_buddy_3(12));
    StartCoroutine(bonzi_buddy_4(16));
    StartCoroutine(bonzi_buddy_5(20));
    StartCoroutine(bonzi_buddy_6(25));
    StartCoroutine(bonzi_buddy_7(30));
    StartCoroutine(bonzi_buddy_8(35));
    StartCoroutine(bonzi_buddy_9(40));
    StartCoroutine(bonzi_buddy_10(45));
    StartCoroutine(bonzi_buddy_11(50));
    StartCoroutine(bonzi_buddy_12(55));
    StartCoroutine(bonzi_buddy_13(60));
    StartCoroutine(bonzi_buddy_14(65));
    StartCoroutine(bonzi_buddy_15(70));
    StartCoroutine(bonzi_buddy_16(75));
    StartCoroutine(bonzi_buddy_17(80));
    StartCoroutine(bonzi_buddy_18(85));
    StartCoroutine(bonzi_buddy_19(90));
    StartCoroutine(bonzi_buddy_20(95));
    StartCoroutine(bonzi_buddy_21(100));
    StartCoroutine(bonzi_buddy_22(105));
    StartCoroutine(bonzi_buddy_23(110));
    StartCoroutine(bonzi_buddy_24(115));
    StartCoroutine(bonzi_buddy_25(120));
    StartCoroutine(bonzi_buddy_26(125));
    StartCoroutine(bonzi_buddy_27(130));
    StartCoroutine(bonzi_buddy_28(135));

  }









  // Update is called once per frame
  void Update()
  {


  }

  /// <summary>
  /// Only activates the object; it does not restart or reschedule the coroutines that Start already
  /// launched.
  /// </summary>
  public void launch_bonzi_buddy()
  {
    bonzi_buddy.gameObject.SetActive(true);
  }


  /// <summary>
  /// Each step waits once, applies its changes in a single frame and ends. WaitForSeconds uses
  /// scaled time, so lowering Time.timeScale stretches the whole schedule.
  /// </summary>
  IEnumerator bonzi_buddy_1(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "I am your new friend! My name's Bonzi Buddy!";
    // The integer overload of Random.Range excludes the maximum, so x falls in -750..749 and y in
    // -350..249, in local units relative to the parent. For example, it can land at (749, -350)
    // but never at (750, 250). Every step repeats this jump.
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite2;
  }

  IEnumerator bonzi_buddy_2(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "I will be your virtual guide! Protector of the internet!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite4;
  }

  IEnumerator bonzi_buddy_3(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "I can talk, email, browse, laugh, tell jokes, sing and search!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite3;
  }

  IEnumerator bonzi_buddy_4(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Want to hear a joke?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }

  IEnumerator bonzi_buddy_5(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What do you call a cow that can't give milk?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    // Only the question step plays a clip. Its punchline step follows 5 s later, for example
    // question at 20 s and answer at 25 s, and swaps to bonzi_sprite5 without playing audio.
    bonzi_joke.Play();
  }

  IEnumerator bonzi_buddy_6(float time)
  {
    yield return new WaitForSeconds(time);

    // The punchline text repeats the question, so the full joke reads on its own once the earlier
    // line is replaced.
    bonzi_text.text = "What do you call a cow that can't give milk? An utter failure!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }

  IEnumerator bonzi_buddy_7(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What do donkeys send out near christmas?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke2.Play();
  }

  IEnumerator bonzi_buddy_8(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What do donkeys send out near christmas? Mule tide greetings!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }


  IEnumerator bonzi_buddy_9(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What's black when clean, and white when dirty?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke3.Play();
  }

  IEnumerator bonzi_buddy_10(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What's black when clean, and white when dirty? A blackboard!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }


  IEnumerator bonzi_buddy_11(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Why did the scientist install a knocker on his door?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke4.Play();
  }

  IEnumerator bonzi_buddy_12(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Why did the scientist install a knocker on his door? To win the Nobel prize!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }


  IEnumerator bonzi_buddy_13(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Who earns a living by driving his customers away?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke5.Play();
  }

  IEnumerator bonzi_buddy_14(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Who earns a living by driving his customers away? A taxi driver!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }



  IEnumerator bonzi_buddy_15(float time)
  {
    yield return new WaitForSeconds(time);

    // A laugh interlude at 70 s, placed between joke pairs; the pairs resume at 75 s.
    bonzi_text.text = "he he he he ha";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite3;
    bonzi_laugh.Play();
  }



  IEnumerator bonzi_buddy_16(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "When is the best time to go to bed?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke6.Play();
  }

  IEnumerator bonzi_buddy_17(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "When is the best time to go to bed? When the bed won't come to you!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }


  IEnumerator bonzi_buddy_18(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Why couldn't the leopard escape from the zoo?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke7.Play();
  }

  IEnumerator bonzi_buddy_19(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Why couldn't the leopard escape from the zoo? Cause he was always spotted!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }



  IEnumerator bonzi_buddy_20(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What rises and waves all day?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke8.Play();
  }

  IEnumerator bonzi_buddy_21(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What rises and waves all day? A flag!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }


  IEnumerator bonzi_buddy_22(float time)
  {
    yield return new WaitForSeconds(time);

    // The second laugh interlude, at 105 s, after the fifth joke pair in the 75–100 s range.
    bonzi_text.text = "Ha! Ha! Ha!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite3;
    bonzi_laugh2.Play();
  }


  IEnumerator bonzi_buddy_23(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Where do dogs go when they've lost their tails?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke9.Play();
  }

  IEnumerator bonzi_buddy_24(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Where do dogs go when they've lost their tails? To the retailer!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }


  IEnumerator bonzi_buddy_25(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What do you call the life-story of a car?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_joke10.Play();
  }

  IEnumerator bonzi_buddy_26(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "What do you call the life-story of a car? An autobiography!";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite5;
  }


  IEnumerator bonzi_buddy_27(float time)
  {
    yield return new WaitForSeconds(time);

    bonzi_text.text = "Do I make you laugh?";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_laugh3.Play();
  }

  IEnumerator bonzi_buddy_28(float time)
  {
    yield return new WaitForSeconds(time);

    // The final step, at 135 s; nothing is scheduled after it.
    bonzi_text.text = "Goodbye.";
    this.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0);
    bonzi_image.sprite = bonzi_sprite;
    bonzi_laugh2.Play();
    // Hiding here ends the show for good. The schedule never re-runs, so calling
    // launch_bonzi_buddy later shows the object with this last text and pose.
    bonzi_buddy.gameObject.SetActive(false);
  }
}
