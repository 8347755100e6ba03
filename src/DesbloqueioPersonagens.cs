/*
 * Keeps six character-select buttons in step with PlayerPrefs unlock flags. It rechecks at Start
 * and again every frame, so a flag changed elsewhere takes effect at once. A button is
 * interactable only when its key holds exactly 1; a missing key reads 0 and leaves the button
 * locked.
 */
using UnityEngine;
using UnityEngine.UI;
public class DesbloqueioPersonagens : MonoBehaviour
{
    int i;
    public Button suplicy, eneas, dilma, ciro, cunha, daci;
    // Start is called before the first frame update
    void Start()
    {
        DesbloquearPersonagem();
    }

    // Update is called once per frame
    void Update()
    {
        DesbloquearPersonagem();
    }

    public void DesbloquearPersonagem()
    {
        
        // Each pair of ifs is an either-or, so exactly one of the two sets the button. Ciro's key
        // is spelled CiraoDesblock, and only that spelling unlocks the button.
        if(PlayerPrefs.GetInt("DilmaDesblock") == 1)
        {
            dilma.interactable = true;
        }

        if (PlayerPrefs.GetInt("DilmaDesblock") != 1)
        {
            dilma.interactable = false;
        }

        if (PlayerPrefs.GetInt("CiraoDesblock") == 1)
        {
            ciro.interactable = true;
        }

        if (PlayerPrefs.GetInt("CiraoDesblock") != 1)
        {
            ciro.interactable = false;
        }

        if (PlayerPrefs.GetInt("SuplicyDesblock") == 1)
        {
            suplicy.interactable = true;
        }

        if (PlayerPrefs.GetInt("SuplicyDesblock") != 1)
        {
            suplicy.interactable = false;
        }

        if (PlayerPrefs.GetInt("EneasDesblock") == 1)
        {
            eneas.interactable = true;
        }

        if (PlayerPrefs.GetInt("EneasDesblock") != 1)
        {
            eneas.interactable = false;
        }

        if (PlayerPrefs.GetInt("CunhaDesblock") == 1)
        {
            cunha.interactable = true;
        }

        if (PlayerPrefs.GetInt("CunhaDesblock") != 1)
        {
            cunha.interactable = false;
        }

        if (PlayerPrefs.GetInt("DaciDesblock") == 1)
        {
            daci.interactable = true;
        }

        if (PlayerPrefs.GetInt("DaciDesblock") != 1)
        {
            daci.interactable = false;
        }

    }
    /// <summary>
    /// Erases every PlayerPrefs key, not only the unlock flags. On the next frame all six buttons
    /// lock, and every key the other classes read falls back to its default.
    /// </summary>
    public void deletePlayerPrefs()
    {
        PlayerPrefs.DeleteAll();
    }
}
