/*
 * Public scene-navigation methods: play loads the next scene in build order, setting and menu load
 * scenes by name, and quit exits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class BtnPlay : MonoBehaviour
{ 
    
    public void play() {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void quit() {
        Debug.Log("Quit!");
        // Application.Quit has no effect inside the editor, so the log line is the only visible
        // sign there.
        Application.Quit();
    }

    public void setting() {
        SceneManager.LoadScene("Settingpage");
    }

    public void menu() {
        SceneManager.LoadScene("Menu");
    }
}
