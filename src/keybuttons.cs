/*
 * Steps through a dialog sequence on Space presses. Start shows dialog5 and dialog6 and hides the
 * rest, and each press increments x and changes which dialog is visible. Press 1 replaces dialog5
 * with dialog, presses 2 to 5 advance through dialog1 to dialog4, and press 6 hides dialog4 and
 * dialog6 and destroys both walls. Later presses still raise x but match no step.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class keybuttons : MonoBehaviour
{
    public GameObject dialog;
    public GameObject dialog1;
    public GameObject dialog2;
    public GameObject dialog3;
    public GameObject dialog4;
    public GameObject dialog5;
    public GameObject dialog6;
    public GameObject wall;
    public GameObject wall1;
    public int x;
    void Start()
    {
        dialog.SetActive(false);
        dialog1.SetActive(false);
        dialog2.SetActive(false);
        dialog3.SetActive(false);
        dialog4.SetActive(false);
        dialog5.SetActive(true);
        dialog6.SetActive(true);
    }

    public void Update() {
        
            if(Input.GetKeyDown(KeyCode.Space)){
                // Each press moves the EventSystem selection to this object before the step runs.
                EventSystem.current.SetSelectedGameObject(this.gameObject);
                x++;
            if (x == 1) {
                dialog5.SetActive(false);
                dialog.SetActive(true);
            }
            if (x == 2) {
                dialog.SetActive(false);
                dialog1.SetActive(true);
            }
            if (x == 3) {
                dialog1.SetActive(false);
                dialog2.SetActive(true);
            }
            if (x == 4) {
                dialog2.SetActive(false);
                dialog3.SetActive(true);
            }
            if (x == 5) {
                dialog3.SetActive(false);
                dialog4.SetActive(true);
            }
            if (x == 6) {
                dialog4.SetActive(false); 
                dialog6.SetActive(false);
                Destroy(wall);
                Destroy(wall1);
            }
            }
    }  
}
