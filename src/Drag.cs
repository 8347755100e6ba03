using UnityEngine;

/// <summary>
/// This moves the object to the first touch while that touch has hit a collider on the given layer.
/// </summary>
public class Drag : MonoBehaviour
{
    // Start is called before the first frame update

    Collider2D drag;
    public LayerMask layer;

    [SerializeField] bool clicked;
    Touch toque;
    Vector2 prevVel, catapultToCorn;
    Rigidbody2D rb2d;
    Ray rayToMouseTouchLeft, rayToMouseTouchRight;

    private void Start()
    {
        drag = GetComponent<Collider2D>();
        rb2d = GetComponent<Rigidbody2D>();
    }
    void Update()
    {
        TouchCorn();
         
        prevVel = rb2d.velocity;
    }

    public void TouchCorn()
    {
        Vector3 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (Input.touchCount > 0)
        {
            toque = Input.GetTouch(0);
            Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            // A zero-direction raycast tests only the touch point itself. Because any touch over
            // the layer sets clicked, the drag can begin mid-gesture, not only at touch start.
            if (Physics2D.Raycast(touchPosition, Vector2.zero, Mathf.Infinity, layer).collider != null)
            {
                clicked = true;
            }

            if (clicked)
            {
                if (toque.phase == TouchPhase.Stationary || toque.phase == TouchPhase.Moved)
                {
                    // The 100-pixel upward screen offset keeps the object above the finger. The z
                    // is the object's distance from the camera, so it keeps its own depth.
                    Vector3 newPos = Camera.main.ScreenToWorldPoint(new Vector3(toque.position.x, toque.position.y + 100, transform.position.z - Camera.main.transform.position.z));
                    transform.position = newPos;
                }
            }
            

            // Releasing or cancelling the touch ends the drag, so the next touch must hit the
            // layer again.
            if(toque.phase == TouchPhase.Ended || toque.phase == TouchPhase.Canceled)
            {
                clicked = false;
            }

        }

    }

}
