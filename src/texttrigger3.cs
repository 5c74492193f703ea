/*
 * Chases the player like Enemy but without the range sound or dialog: Update points the body at
 * player and stores a unit direction, and FixedUpdate moves along it at speed. takedamage lowers
 * hp, and at zero or below it calls delete and then Die, which logs, shows the arrow, spawns the
 * death effect and destroys this object. Colliding with a Player-tagged object deals damage
 * through its PlayerHP.
 */
using UnityEngine;

public class texttrigger3 : MonoBehaviour
{
    public Transform player;
    public float speed = 5f;
    private Rigidbody2D rb;
    private Vector2 move;
    public int damage=20;
    public GameObject deadeffect;
    public int hp=100;
    private AudioSource source;
    public GameObject arrow;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        arrow.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (player != null)
        {
           Vector3 direction = player.position-transform.position;
           float angle = Mathf.Atan2(direction.y, direction.x)*Mathf.Rad2Deg;
           // Heading is measured in degrees from the +x axis, so a player directly to the left
           // gives 180.
           rb.rotation = angle;
           direction.Normalize();
           move = direction;
        }
    }
    void FixedUpdate() {
        moveEnemy(move);
    }

    void moveEnemy(Vector2 direction) {
        rb.MovePosition((Vector2)transform.position+direction*speed*Time.deltaTime);
    }


    public void takedamage(int damage) {
        hp -= damage;
        if(hp<=0) {
            delete();
            Die();
        }
    }

    void Die() {
        Debug.Log("Arrow");
        arrow.SetActive(true);
        Instantiate(deadeffect,transform.position,Quaternion.identity);
        Destroy(gameObject);
    }

    void delete() { 

    }

    private void OnCollisionEnter2D(Collision2D collision) {
        PlayerHP playerhp = collision.gameObject.GetComponent<PlayerHP>();
        if (collision.gameObject.tag == "Player") {
            playerhp.takedamage(damage);
        }
    }
}
