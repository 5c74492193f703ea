/*
 * When a Player-tagged object with an Inventory enters, records the pistol, shows the pistol
 * object, plays this object's sound and moves the pickup away. Any Player-tagged entry also hides
 * the dialog.
 */
using UnityEngine;


public class Pick : MonoBehaviour
{

    private AudioSource source;
    public GameObject dialog;
    public AudioSource pick;

    public GameObject pistol;
    void OnTriggerEnter2D(Collider2D collision) {
        Inventory inventory = collision.GetComponent<Inventory>();
        if (inventory && collision.gameObject.tag == "Player") {
            inventory.pickUp();
            pistol.SetActive(true);
            pick = GetComponent<AudioSource>();
            pick.Play();
            delete();
        }
        if (collision.gameObject.tag == "Player") {
            dialog.SetActive(false);
        }
    }

    void delete() {
        // The pickup is shifted 100 units along x and z rather than destroyed, so its AudioSource
        // can go on playing the clip.
        transform.position = new Vector3(transform.position.x+100,transform.position.y,transform.position.z+100);
    }

    
}
