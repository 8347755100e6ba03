using UnityEngine;


using UnityEngine.UI;

using UnityEngine.SceneManagement;

/// <summary>
/// Scene-wide singleton. Score resets when the scene reloads, but every point is also added to the
/// stored "Verba", so the currency carries over between runs.
/// </summary>
public class GameControl : MonoBehaviour
{


    public static GameControl instance;             //A reference to our game control script so we can access it statically.
    public Text scoreText;                          //A reference to the UI text component that displays the player's score.
    public Text qtoGanhou;                          //A reference to the UI text component that displays the player's score in Game Over.

    public GameObject gameOvertext;                     //A reference to the object that displays the text which appears when the player dies.


    private int score = 0;                          //The player's score.



    //Musica e som
    public AudioSource SomVerba, SomMorreu, MusicaMorreu, MusicaTema;
    int ponto;


    public bool gameOver = false;                   //Is the game over?
    public float scrollSpeed = -1.5f;               //Speed at which all scrolling objects will move

    void Awake()
    {
        // Each column passed adds 5 to both the run score and Verba.
        ponto = 5;

        // This text shows the stored Verba total, not the run score; qtoGanhou shows the run score
        // at game over.
        scoreText.text = PlayerPrefs.GetInt("Verba").ToString() + "";
        MusicaTema.Play();
        //If we don't currently have a game control...
        if (instance == null)
        {
            //...set this one to be it...
            instance = this;
        }
        //...otherwise...
        else if (instance != this)
        {
            //...destroy this one because it is a duplicate.
            Destroy(gameObject);
        }
    }

    public void Reiniciar()
    {
        // Reloading the scene builds a new GameControl, which resets score and scrollSpeed.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }




    void Update()
    {

    }


    public void BirdScored()
    {
        //The bird can't score if the game is over.
        if (gameOver)
            return;

        //If the game is not over, increase the score...
        score = score + ponto;
        // Each scored column makes scrolling 0.3 faster: -1.5 at the start, -3.0 after five
        // columns. ScrollingObject reads this value every frame.
        scrollSpeed -= 0.3f;
        SomVerba.Play();
        PlayerPrefs.SetInt("Verba", PlayerPrefs.GetInt("Verba") + ponto);

        //...and adjust the score text.
        scoreText.text = PlayerPrefs.GetInt("Verba").ToString() + "";
    }

    public void BirdDied()
    {
        //Activate the game over text.
        gameOvertext.SetActive(true);
        SomMorreu.Play();
        MusicaTema.Stop();
        MusicaMorreu.Play();
        //Set the game to be over.
        gameOver = true;
        qtoGanhou.text = score + "";
    }

}
