/*
 * Clicking recolors the label and its underline, then after three seconds switches scene and sets
 * a static flag that other scripts can read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class zeroexe : MonoBehaviour
{
    public Text zeroexeText;
    public Text underline;
    public static bool zeroexeIsActive;
    public Image WP;
    public Image zeroWP1;
    public Image zeroWP2;
    public Image zeroWP3;
    public Image zeroWP4;

    // Use this for initialization
    void Start()
    {
        WP = GameObject.Find("background").GetComponent<Image>();
        // Passing the component keeps its whole GameObject alive across scene loads.
        DontDestroyOnLoad(this);
    }

    // Update is called once per frame
    void Update()
    {
    }


    public void onclick()
    {
        zeroexeText.color = new Color(127f/255f, 0f/255f, 129f/255f);
        underline.color = new Color(127f/255f, 0f/255f, 129f/255f);

        StartCoroutine(begin000exe());
    }

    IEnumerator begin000exe()
    {
        yield return new WaitForSeconds(3);

        script_changescene.changescene_000();
        // Set only after the scene change is requested, so the flag stays false until that call
        // returns.
        zeroexeIsActive = true;
    }
}
