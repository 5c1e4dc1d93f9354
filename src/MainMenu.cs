/*
 * Draws a full-screen main menu with Unity's immediate-mode GUI and switches to a full-screen
 * loading button once Start Game is pressed. OnGUI runs for every GUI event, so the displayLoading
 * flag carries that choice into later calls, and those calls then load scene index 1.
 */
using UnityEngine;
using UnityAndroid;
using System.Collections;

[System.Serializable]
public class MainMenu : MonoBehaviour
{
    public GUISkin s1;
    public bool displayLoading;
    public Texture menuTex;
    public void Update()
    {
    }
    public void OnGUI()
    {
        GUI.skin = s1;
        MobilecoreAndroid mobilecoreAndroid = new MobilecoreAndroid(gameObject);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menuTex, ScaleMode.StretchToFill, true);
        if (displayLoading)
        {
            if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "Loading Game..."))
            {

            }
            Application.LoadLevel(1);
        }
        else
        {
            // On a 1280x720 screen, buttonStart is 365 and height is 288, so each 220x60 button
            // starts at x 315 and the three sit at y 288, 348 and 408, touching edge to edge.
            var buttonStart = (int)(Screen.width / 3.5f);
            var height = (int)(Screen.height / 2.5f);
            if (GUI.Button(new Rect(buttonStart - 50, height, 220, 60), "Start Game"))
                displayLoading = true;
            if (GUI.Button(new Rect(buttonStart - 50, height + 60, 220, 60), "MoreGames"))
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
            if (GUI.Button(new Rect(buttonStart - 50, height + 120, 220, 60), "Exit"))
                Application.Quit();
        }
    }

    /// <summary>
    /// Runs only when started as a coroutine and waits one second of scaled time before quitting.
    /// </summary>
    public IEnumerator closeWithAD()
    {
        yield return new WaitForSeconds(1);
        Application.Quit();
    }
}
