using UnityEngine;

public class Column : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D other)
    {
        // Only the bird entering the trigger scores; other colliders are ignored.
        if (other.GetComponent<Bird>() != null)
        {
            //Then tell the GameControl that the player scored.
            GameControl.instance.BirdScored();
        }
    }
}
