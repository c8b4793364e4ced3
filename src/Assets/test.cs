using UnityEngine;
using UnityEngine.UI;

public class test_script : MonoBehaviour
{
    public Text text_score; // the text that shows the score
    public static int count_score; // the score value


    private Text text;


    // Use this for initialization
    void Start()
    {
        count_score = PlayerPrefs.GetInt("score");
    }

    // Update is called once per frame
    void Update()
    {

        text_score.text = "" + count_score;
        PlayerPrefs.SetInt("score", count_score);

    }

    public void increment_score()
    {
        count_score = count_score + 1;
    }
}
