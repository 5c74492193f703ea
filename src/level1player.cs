/*
 * Tracks one axe use for the level. Start hides both axe icons in axes, which needs at least two
 * entries, and both hint dialogs. Touching an Axe-tagged trigger grants the use, shows dialog1,
 * plays the pickup sound and shows the icons. Touching Wood without the axe shows dialog; with it,
 * the wood is hidden and destroyed, the icons are hidden, the chop sound plays and dialog is
 * destroyed.
 */
using UnityEngine;

public class level1player : MonoBehaviour
{
    [SerializeField]
    private GameObject[] axes;
    private int axeamount;
    public GameObject dialog;
    public GameObject dialog1;
    public GameObject wood;
    public AudioSource Chop;
    public AudioSource Axepick;
    // Start is called before the first frame update
    void Start()
    {
        Axepick.GetComponent<AudioSource>();
        Chop.GetComponent<AudioSource>();
        wood.SetActive(true);
        dialog.SetActive(false); 
        dialog1.SetActive(false);

        for (int i = 0; i <= 1; i++) {
            axes[i].gameObject.SetActive(false);
        }
        axeamount = 0;
    }
    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Axe") {
            dialog1.SetActive(true);
            axeamount =1;
            Axepick.Play();
            
            for (int i = 0; i <= 1; i++) {
            axes[i].gameObject.SetActive(true);
            }
        }
        if (collision.gameObject.tag == "Wood") {
            if (axeamount == 0) {
            dialog.SetActive(true);
            }
            else {
                wood.SetActive(false);
                // Decrement before hiding, so every icon from the uses left up is hidden.
                axeamount --;
                // With one use, the count drops to 0 and the loop hides axes[0] and axes[1].
                for (int i = axeamount; i <= 1; i++) {
                    axes[i].gameObject.SetActive(false);
                }
                Chop.Play();
                Destroy(wood);
                Destroy(dialog);
            }
        }
    }
}
