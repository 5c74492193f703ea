/*
 * Fires bullets on Fire1 from a 12-round magazine shown as 12 icon objects in ammo, which
 * therefore needs at least 12 entries. Each shot spawns the bullet prefab at Pistolfire and pushes
 * it along Pistolfire's up axis, and a click with no rounds left plays NoAmmo instead. Entering a
 * trigger tagged Weapon refills the count to 12 and shows every icon again.
 */
using UnityEngine;

public class Shooting : MonoBehaviour
{
    public Transform Pistolfire;
    public GameObject bulletprefab;
    public float force = 20f;
    public AudioSource ShootSound;
    [SerializeField]
    private GameObject[] ammo;
    private int ammoamount;
    public AudioSource NoAmmo;
    // Start is called before the first frame update
    void Start()
    {
        NoAmmo.GetComponent<AudioSource>();
        ShootSound.GetComponent<AudioSource>();

        for (int i = 0; i <= 11; i++) {
            ammo[i].gameObject.SetActive(true);
        }
        ammoamount = 12;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1") && ammoamount > 0) {
            Shoot();
            ShootSound.Play();
            // Decrementing first makes the new count the index of the icon to hide, so 12 shots
            // hide ammo[11] down to ammo[0].
            ammoamount--;
            ammo[ammoamount].gameObject.SetActive(false);
        }
        else if (Input.GetButtonDown("Fire1") && ammoamount ==0) {
            NoAmmo.Play();
        }

    }

    void Shoot() {
        GameObject bullet = Instantiate(bulletprefab, Pistolfire.position, Pistolfire.rotation);
        Rigidbody2D rb =bullet.GetComponent<Rigidbody2D>();
        rb.AddForce(Pistolfire.up * force,ForceMode2D.Impulse);

    }
    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Weapon") {
            ammoamount = 12;
            for (int i = 0; i <= 11; i++) {
                ammo[i].gameObject.SetActive(true);
            }

        }
    }
}
