/*
 * On any collision, spawns an effect that is destroyed after 4 seconds, deals damage through the
 * Enemy component if the object is tagged Enemy, and destroys the bullet.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public int damage = 30;
    public GameObject effect;

    void OnCollisionEnter2D(Collision2D collision)
    {
        Destroy(Instantiate(effect,transform.position,Quaternion.identity),4);

        Enemy enemy = collision.gameObject.GetComponent<Enemy>();
        if (collision.gameObject.tag == "Enemy") {
            enemy.takedamage(damage);
            Destroy(gameObject);
        }

        Destroy(gameObject);
    }

}
