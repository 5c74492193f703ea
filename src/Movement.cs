/*
 * Update samples raw movement keys and the mouse's world position, and FixedUpdate moves the body
 * and turns it to face the mouse.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{ 
    public float moveSpeed = 5f;
    public Rigidbody2D rb;
    Vector2 move;
    public Camera cam;
    Vector2 mousepos;

    // Update is called once per frame
    void Update()
    {
        move.x = Input.GetAxisRaw("Horizontal");
        move.y = Input.GetAxisRaw("Vertical");

        mousepos = cam.ScreenToWorldPoint(Input.mousePosition);
    }

    void FixedUpdate() {
        rb.MovePosition(rb.position+move*moveSpeed*Time.fixedDeltaTime);

        Vector2 aimdir = mousepos-rb.position;
        // The -90 turns the sprite's up axis toward the mouse; a mouse straight above gives 90 -
        // 90 = 0.
        float aimangle = Mathf.Atan2(aimdir.y, aimdir.x)*Mathf.Rad2Deg-90f;
        rb.rotation = aimangle;

    }
}
