/*
 * Holds the player's hp. takedamage subtracts from it, and at zero or below the player is pushed 3
 * units along z, spawns the death effect, is destroyed and shows the game-over object that Start
 * hid.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerHP : MonoBehaviour
{
    
    public int hp=100;
    public GameObject deadeffect;
    public GameObject gameover;
    // Start is called before the first frame update
    void Start()
    {
        gameover.SetActive(false);
    }

    public void takedamage(int damage) {
        // With 100 hp and Enemy's 20 damage, the fifth hit brings hp to 0 and ends the game.
        hp -= damage;
        if(hp<=0) {
            Die();
            Restart();
        }
    }

    void Die() {
        transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z+3);
        Instantiate(deadeffect,transform.position,Quaternion.identity);
        Destroy(gameObject);
    }

    void Restart() {
        gameover.SetActive(true);
    }
}
