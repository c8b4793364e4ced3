/*
 * Opens external profile, community and privacy pages through Application.OpenURL, with one public
 * method per link. On start it clears the static youAreAnIdiot.YAAIisActive flag.
 */
using UnityEngine;

public class script_socials : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        youAreAnIdiot.YAAIisActive = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void youtube()
    {
        // The address is handed to the operating system's default handler, and nothing here checks
        // whether the page actually opened.
        Application.OpenURL("https://www.youtube.com/example_creator");
    }

    public void twitter()
    {
        Application.OpenURL("https://twitter.com/example_creator");
    }

    public void steam()
    {
        Application.OpenURL("https://steamcommunity.com/id/example_creator");
    }

    public void discord()
    {
        Application.OpenURL("http://discord.studio.example");
    }

    public void website()
    {
        Application.OpenURL("http://studio.example");
    }

    public void privacypolicy()
    {
        Application.OpenURL("http://studio.example/privacypolicy_w10s");
    }
}
