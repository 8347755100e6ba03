/*
 * Keeps a Text and the saved PlayerPrefs party name in sync: loaded on Awake, saved by
 * MudaNomePartido.
 */
using UnityEngine;
using UnityEngine.UI;

public class NomePartido : MonoBehaviour
{
    public Text nomePartido;

    void Awake()
    {
        SalvaNomePartido();
    }
    public void SalvaNomePartido()
    {
        nomePartido.text = PlayerPrefs.GetString("NomePartido");
        if (nomePartido.text == string.Empty)
        {
            nomePartido.text = "Nome do Partido";
        }
    }
    public void MudaNomePartido()
    {
        // Whatever the Text holds is saved, including the placeholder.
        PlayerPrefs.SetString("NomePartido", nomePartido.text);
    }
}
