/*
 * Chases the player: Update turns the body toward the player's Transform and stores a unit
 * direction, which FixedUpdate moves along at speed, while a sound starts once the player is
 * within range. Bullets lower hp through takedamage, and at zero or below the enemy shows the
 * arrow, hides the dialog, leaves a death effect and destroys itself. Touching a Player-tagged
 * object deals damage through that object's PlayerHP.
 */
using UnityEngine;


public class Enemy : MonoBehaviour
{
    public Transform player;
    public float speed = 5f;
    private Rigidbody2D rb;
    private Vector2 move;
    public int damage=20;
    public GameObject deadeffect;
    private AudioSource sound;
    public GameObject arrow;
    public GameObject dialog;

    public int hp=100;
    
    public float distance;
    public float range;
    
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        arrow.SetActive(false);
        sound = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (player != null)
        {
            distance = Vector3.Distance(player.position, transform.position);
            if(distance<=range && !sound.isPlaying) {
                // Started only when not already playing, so the clip plays through while in range.
                sound.Play();
            }
        }

        if (player != null)
        {
           Vector3 direction = player.position-transform.position;
           // Atan2 gives the heading in degrees from the +x axis, so the enemy's right side faces
           // the player; a player straight above gives 90.
           float angle = Mathf.Atan2(direction.y, direction.x)*Mathf.Rad2Deg;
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
        // With 100 hp and the bullet's 30 damage, hp goes 70, 40, 10, then -20, so the fourth hit
        // kills.
        if(hp<=0) {
            Die();
        }
    }

    void Die() {
        arrow.SetActive(true);
        dialog.SetActive(false);
        transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z+3);
        Instantiate(deadeffect,transform.position,Quaternion.identity);
        Destroy(gameObject);
    }

    private void OnCollisionEnter2D(Collision2D collision) {
        PlayerHP playerhp = collision.gameObject.GetComponent<PlayerHP>();
        if (collision.gameObject.tag == "Player") {
            playerhp.takedamage(damage);
        }
    }
}
