/*
 * Exposes a dialog field and a public play method with an empty body.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class buttontxt : MonoBehaviour
{
    public GameObject dialog;

    public void play() {
    }
}
