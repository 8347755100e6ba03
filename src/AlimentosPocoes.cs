using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A shop item that adds its energy, hunger and health values to the stored pet stats when the
/// player can pay its price.
/// </summary>
public class AlimentosPocoes : MonoBehaviour
{
    public string nome;
    public float energia;
    public float fome;
    public float vida;
    public int preco;
    
	private int gold;
    public Text txt_preco;

    public Image bg_msg;
    public Text info;

    private void Start()
    {
        txt_preco.text = preco.ToString();
    }

    /// <summary>
    /// Hides the warning two seconds after it is shown.
    /// </summary>
    IEnumerator tempo()
    {
        yield return new WaitForSeconds(2);
        info.text = string.Empty;
        bg_msg.gameObject.SetActive(false);
    }

    public void AtivaFuncoes()
    {
        gold = PlayerPrefs.GetInt("Gold");
        
		// Gold equal to the price is enough, which leaves zero.
		if (gold >= preco) //se tem verba suficiente, recupera energia e desconta verba
        {
            // The stats are added without limits here, so any clamping has to be done wherever
            // these keys are read.
            PlayerPrefs.SetFloat("EnergiaPet", (PlayerPrefs.GetFloat("EnergiaPet") + energia));
            PlayerPrefs.SetFloat("FomePet", (PlayerPrefs.GetFloat("FomePet") + fome));
            PlayerPrefs.SetFloat("VidaPet", (PlayerPrefs.GetFloat("VidaPet") + vida));
            PlayerPrefs.SetInt("Gold", (PlayerPrefs.GetInt("Gold") - preco));
        }
        else
        if (gold < preco) //se não tem verba suficiente, mostra aviso
        {
            bg_msg.gameObject.SetActive(true);
            info.text = "Você não tem verba o suficiente";
            // Each failed purchase starts the timer again, so the warning stays two seconds after
            // the last one.
            StopAllCoroutines();
            StartCoroutine(tempo());
        }
    }
}
