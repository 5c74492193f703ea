/*
 * Public next method that loads the scene named Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class backtomenu : MonoBehaviour
{   
    public void next() {
        SceneManager.LoadScene("Menu");
    }
}
