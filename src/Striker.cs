/*
 * Shoots the striker by mouse drag and puts it back once it has slowed. Pressing and releasing the
 * mouse on the striker records two screen positions, and the release applies an impulse opposite
 * to the drag. Each frame, Update marks the striker as moving while its speed exceeds 1, and
 * resets it to resetPos once the speed drops again. Trigger bounds mirror its velocity.
 */
using UnityEngine;

public class Striker : MonoBehaviour
{
    [SerializeField] private float speed;
    private Vector2 mouseDownPos;
    private Vector2 mouseUpPos;
    [SerializeField] private Vector2 resetPos;
    private bool released = false;
    private bool moving = false;

    private Rigidbody2D rigidbody;
    private Transform transformStriker;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody = GetComponent<Rigidbody2D>();
        transformStriker = GetComponent<Transform>();

        mouseDownPos = new Vector2(0, 0);
        mouseUpPos = new Vector2(0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Speed must pass 1 before a reset can happen, so a striker at rest is never reset.
        if(rigidbody.velocity.magnitude > 1f)
        {
            moving = true;
            Debug.Log("moving true");
        }
        else if(moving)
        {
            ResetStriker();
        }
    }

    private void OnMouseDown()
    {
        mouseDownPos = Input.mousePosition;
    }

    private void OnMouseUp()
    {
        mouseUpPos = Input.mousePosition;
        Release();
    }

    private void Release()
    {
        if(moving)
        {
            return;
        }
        // For example, pressing at (100,100) and releasing at (100,40) gives (0,-60), so the shot
        // goes up with strength speed whatever the drag length.
        Vector2 dir = mouseUpPos - mouseDownPos;

        rigidbody.AddForce(-dir.normalized * speed, ForceMode2D.Impulse);

        released = true;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A horizontal bound flips only the y velocity; a vertical bound flips only x.
        if (collision.gameObject.tag == "HorizontalBound")
        {
            rigidbody.velocity = new Vector2(rigidbody.velocity.x, -rigidbody.velocity.y);
        }
        if (collision.gameObject.tag == "VerticalBound")
        {
            rigidbody.velocity = new Vector2(-rigidbody.velocity.x, rigidbody.velocity.y);
        }
    }

    private void ResetStriker()
    {
        released = false;
        moving = false;
        rigidbody.velocity = new Vector2(0, 0);
        // Assigning a Vector2 to position sets z to 0.
        transformStriker.position = resetPos;
    }
}
