/*
 * Removes this pickup once an object tagged Player enters its trigger.
 */
using UnityEngine;


public class Itemcollider : MonoBehaviour
{
    
    private void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Player") {
            Destroy(gameObject);
        }
    }
}
