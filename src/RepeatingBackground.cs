using UnityEngine;


public class RepeatingBackground : MonoBehaviour
{

    private BoxCollider2D groundCollider;       //Stores a reference to the Collider component.

    /// <summary>
    /// BoxCollider2D.size is in local space, so the object's scale is not included.
    /// </summary>
    private float groundHorizontalLength;       //The length of the ground GameObject.

    void Awake()
    {

        groundCollider = GetComponent<BoxCollider2D>();         //Get a reference to the Ground's Collider component.


        groundHorizontalLength = groundCollider.size.x;         //Store the horizontal length of the collider.

    }

    void Update()
    {

        // When the piece is a full width left of the origin, it jumps two widths right, ahead of
        // its twin. This needs two pieces of equal width side by side: with width 20, x = -20.1
        // becomes 19.9.
        if (transform.position.x < -groundHorizontalLength)
        {

            RepositionBackground();

        }

    }

    private void RepositionBackground()
    {

        Vector2 groundOffSet = new Vector2(groundHorizontalLength * 2f, 0);

        transform.position = (Vector2)transform.position + groundOffSet;

    }

}
