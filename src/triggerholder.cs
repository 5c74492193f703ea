/*
 * Destroys the referenced box object as soon as an object tagged Player enters this trigger.
 */
using UnityEngine;

public class triggerholder : MonoBehaviour
{
    public GameObject box;
    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Player") {
            Destroy(box);
        }
    }
    
}
