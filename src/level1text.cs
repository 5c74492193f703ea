/*
 * Hides the dialog each time an object tagged Player enters this trigger; nothing here shows it
 * again.
 */
using UnityEngine;

public class level1text : MonoBehaviour
{ 
    public GameObject dialog;
    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Player") {
            dialog.SetActive(false);
        }
   }
}
