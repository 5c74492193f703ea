/*
 * Moves toward a randomly chosen spot in moveSpots, which needs at least one entry. Once it is
 * within 0.2 units, it waits startWaitTime seconds and then picks another spot at random, which
 * may be the same one.
 */
using UnityEngine;

public class Patrol : MonoBehaviour
{
    public float Speeds;
    private float waitTime;
    public float startWaitTime;

    public Transform[] moveSpots;
    private int randomSpot;
    // Start is called before the first frame update
    void Start()
    {
        waitTime=startWaitTime;
        randomSpot = Random.Range(0, moveSpots.Length);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector2.MoveTowards(transform.position, moveSpots[randomSpot].position, Speeds*Time.deltaTime);

        if (Vector2.Distance(transform.position, moveSpots[randomSpot].position) < 0.2f) {
            if (waitTime <= 0) {
                // Integer Random.Range excludes its upper bound, so the index always stays within
                // the array.
                randomSpot = Random.Range(0, moveSpots.Length);
                waitTime = startWaitTime;
            }
            else {
                waitTime -= Time.deltaTime;
            }
        }
    }
}
