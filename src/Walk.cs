/*
 * Top-down walking with animation: Update reads the smoothed axes, sets the move velocity and the
 * animator floats, and FixedUpdate moves the body.
 */
using UnityEngine;

public class Walk : MonoBehaviour
{
    private Animator anim;
    public float speed;
    private Rigidbody2D rb; 
    private Vector2 move;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 movement = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
        // Normalizing keeps diagonal speed equal to straight speed, so (1,1) becomes about
        // (0.71,0.71) times speed.
        move = movement.normalized*speed;
        anim.SetFloat("Horizontal",movement.x);
        anim.SetFloat("Vertical",movement.y);
        // GetAxis eases toward ±1, so the idle facing is stored only once an axis is fully
        // pressed.
        if(Input.GetAxis("Horizontal")==1||Input.GetAxis("Horizontal")==-1||Input.GetAxis("Vertical")==1||Input.GetAxis("Vertical")==-1){
            anim.SetFloat("IdleHorizontal", Input.GetAxis("Horizontal"));
            anim.SetFloat("IdleVertical",Input.GetAxis("Vertical"));
        }
    }

    void FixedUpdate() {
        rb.MovePosition(rb.position + move * Time.fixedDeltaTime);

    }
}
