using UnityEngine;


public class chopsound : MonoBehaviour
{
    public AudioSource chop;
    
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any assigned source with this object's own AudioSource.
        chop=GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D collision) { 
        if (collision.gameObject.tag == "Player") {
            chop.Play();

        }
    }



}
