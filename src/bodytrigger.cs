/*
 * When an Enemy-tagged collider with an Inventory enters, switches that Inventory back to its
 * standing sprite.
 */
using UnityEngine;


public class bodytrigger : MonoBehaviour
{

    private void OnTriggerEnter2D(Collider2D collision) {
        Inventory standinventory = collision.GetComponent<Inventory>();
        
        if (standinventory && collision.gameObject.tag == "Enemy") {
            standinventory.standing();
        }
    }
}
