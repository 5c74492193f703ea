/*
 * Shows the hidden dialog and destroys this trigger once an Enemy-tagged object enters; the public
 * destroy method removes the dialog object entirely.
 */
using UnityEngine;


public class texttrigger2 : MonoBehaviour
{
    
    public GameObject dialog;
    
    void Start() { 
        dialog.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D collision) {
        
        if(collision.gameObject.tag == "Enemy") {
           dialog.SetActive(true);
           Destroy(gameObject); 
        }
    }

    public void destroy() {
        textdestroy();
    }

    void textdestroy() {
        Destroy(dialog);
    }

    
}
