/*
 * Public next method that loads the next scene in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class btntut : MonoBehaviour
{
    public void next() {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
