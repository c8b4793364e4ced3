/*
 * Plays a timed shutdown animation. A coroutine started in Start steps the text through one, two
 * and three dots and back, one second apart, and then calls the static main-menu loader. The whole
 * sequence takes about six seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class script_shutdown : MonoBehaviour
{
    public Text shutdownText;

    void Start()
    {
        StartCoroutine(loadingShutdown());
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator loadingShutdown()
    {
        shutdownText.text = "Shutting down";

        yield return new WaitForSeconds(1);

        shutdownText.text = "Shutting down.";

        yield return new WaitForSeconds(1);

        shutdownText.text = "Shutting down..";

        yield return new WaitForSeconds(1);

        shutdownText.text = "Shutting down...";

        yield return new WaitForSeconds(1);

        shutdownText.text = "Shutting down..";

        yield return new WaitForSeconds(1);

        shutdownText.text = "Shutting down.";

        yield return new WaitForSeconds(1);

        shutdownText.text = "Shutting down";

        script_changescene.static_changescene_mainmenu();
    }
}
