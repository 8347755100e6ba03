using UnityEngine;


public class ScrollingObject : MonoBehaviour
{

    private Rigidbody2D rb2d;           //A reference to the object's rigidbody 2d

    void Start()
    {

        // Needs a Rigidbody2D, and GameControl.instance already set by GameControl's Awake.
        rb2d = GetComponent<Rigidbody2D>();

        //Set the velocity (which direction the object is moving in)
        rb2d.velocity = new Vector2(GameControl.instance.scrollSpeed, 0);

    }

    /// <summary>
    /// Velocity is set again every frame so speed-ups take effect at once, and it is zeroed after
    /// game over.
    /// </summary>
    void Update()
    {

        //Update the velocity if the gameControl changes the scrollSpeed.
        //This allows the difficulty of the game to scale as the player progresses.
        rb2d.velocity = new Vector2(GameControl.instance.scrollSpeed, 0);


        // If the game is over, stop scrolling.
        if (GameControl.instance.gameOver == true)
        {
            rb2d.velocity = Vector2.zero;
        }

    }

}
