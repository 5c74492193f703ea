/*
 * Shows the hidden dialog the first time a Player-tagged object enters, then destroys this trigger
 * so it fires only once.
 */
using UnityEngine;

public class Triggertext : MonoBehaviour
{
    
    public GameObject dialog;
    
    void Start()
    {
        dialog.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D collision) {
        
        if(collision.gameObject.tag == "Player") {
           dialog.SetActive(true);
           Destroy(gameObject); 
        }
    }
}
