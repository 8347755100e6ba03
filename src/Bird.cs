using UnityEngine;

using UnityEngine.SceneManagement;

/// <summary>
/// Player bird. Mouse button 0 also fires for touches on mobile while Unity simulates the mouse
/// from touches.
/// </summary>
public class Bird : MonoBehaviour
{

    public float upForce;                           //Upward force of the "flap".

    private bool isDead = false;                    //Has the player collided with a wall?

    private Animator anim;                      //Reference to the Animator component.    

    private Rigidbody2D rb2d;                       //Holds a reference to the Rigidbody2D component of the bird.





    void Start()
    {
        //Get reference to the Animator component attached to this GameObject.
        anim = GetComponent<Animator>();

        //Get and store a reference to the Rigidbody2D attached to this GameObject.
        rb2d = GetComponent<Rigidbody2D>();
    }

    void Update()
    {

        // Flapping stops after death. Clearing velocity first makes every flap reach the same
        // height, however fast the bird was falling.
        if (isDead == false && Input.GetMouseButtonDown(0))
        {

            //...tell the animator about it and then...
            anim.SetTrigger("Flap");

            //...zero out the birds current y velocity before...
            rb2d.velocity = Vector2.zero;
            //	velocity is a vector2, so we need to new one up
            //  then give it a new force in the y direction, defined by upForce. 
            rb2d.AddForce(new Vector2(0, upForce));

        }

    }




    //হুঁশিয়ার! মৃত্যু করিবেই করিবে!
    private void OnCollisionEnter2D(Collision2D other)
    {
        // Any 2D collision kills the bird, the ground included.
        rb2d.velocity = Vector2.zero;
        isDead = true;

        //Tell the animator that the player is dead.
        anim.SetTrigger("Die");

        //Tell the GameControl that the player is dead
        GameControl.instance.BirdDied();
    }
}
