/*
 * Checks a typed code against a fixed set of words. On a match it shows the matching customization
 * item, stores its unlock flag in PlayerPrefs, shows a message and plays a sound. Any other text
 * shows an error and plays the error sound. Reset hides the items and both text fields, and Awake
 * shows the fields again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UrnaSecreta : MonoBehaviour{

	public Text codigoDigitado;
	public GameObject palhaco;
	public GameObject boca;
	public GameObject bunny;
	public GameObject coroa;
	public GameObject vaquinha;
	public GameObject abu;
	public Text DesblockTxt;
	public AudioSource brasilll;
	public AudioSource erro;

	public void Awake(){
		DesblockTxt.text = " ";
		codigoDigitado.text = " ";
		DesblockTxt.gameObject.SetActive(true);
		codigoDigitado.gameObject.SetActive(true);
	}

	public void VerificaCodigo(){

		// Set by any matching block, so the final check never shows the error after a match.
		bool desbloqueou = false;

		// Matching is exact and each accepted spelling is listed, so any other capitalization or
		// extra spaces fall through to the error.
		if(codigoDigitado.text == "palhaco" || codigoDigitado.text == "palhaço" || codigoDigitado.text == "Palhaco" || codigoDigitado.text == "Palhaço"){
			palhaco.gameObject.SetActive(true);
			PlayerPrefs.SetInt("PalhacoDesblock",1);
			DesblockTxt.text = "Novo item de customização desbloqueado!";
			brasilll.Play();
			desbloqueou = true;
		}
		if(codigoDigitado.text == "bocao" ||  codigoDigitado.text == "Bocao"){
			boca.gameObject.SetActive(true);
			PlayerPrefs.SetInt("BocaDesblock",1);
			DesblockTxt.text = "Novo item de customização desbloqueado!";
			brasilll.Play();
			// Empties the typed text after the match, leaving the field blank for the next code.
			codigoDigitado.text = string.Empty;
			desbloqueou = true;
		}
		if(codigoDigitado.text == "bunny" || codigoDigitado.text == "Bunny"){
			bunny.gameObject.SetActive(true);
			PlayerPrefs.SetInt("BunnyDesblock",1);
			DesblockTxt.text = "Novo item de customização desbloqueado!";
			brasilll.Play();
			codigoDigitado.text = string.Empty;
			desbloqueou = true;
		}
		if(codigoDigitado.text == "coroa" ||  codigoDigitado.text == "Coroa"){
			coroa.gameObject.SetActive(true);
			PlayerPrefs.SetInt("CoroaDesblock",1);
			DesblockTxt.text = "Novo item de customização desbloqueado!";
			brasilll.Play();
			codigoDigitado.text = string.Empty;
			desbloqueou = true;
		}
		if(codigoDigitado.text == "vaquinea"  || codigoDigitado.text == "Vaquinea"){
			vaquinha.gameObject.SetActive(true);
			PlayerPrefs.SetInt("VaquinhaDesblock",1);
			DesblockTxt.text = "Novo item de customização desbloqueado!";
			brasilll.Play();
			codigoDigitado.text = string.Empty;
			desbloqueou = true;
		}
		if(codigoDigitado.text == "abu" || codigoDigitado.text == "Abu"){
			abu.gameObject.SetActive(true);
			PlayerPrefs.SetInt("AbuDesblock",1);
			DesblockTxt.text = "Novo item de customização desbloqueado!";
			brasilll.Play();
			codigoDigitado.text = string.Empty;
			desbloqueou = true;
		}

		// Runs only when nothing matched, and this includes the single space that Awake and Reset
		// leave in the field.
		if(!desbloqueou &&
			codigoDigitado.text != "abu" && codigoDigitado.text != "Abu" &&
			codigoDigitado.text != "vaquinea" && codigoDigitado.text != "vaquinea" &&
		   codigoDigitado.text != "coroa"  && codigoDigitado.text != "Coroa"  &&
		     codigoDigitado.text != "palhaco" && codigoDigitado.text != "palhaço"  && codigoDigitado.text != "Palhaco" && codigoDigitado.text != "Palhaço"  &&
		     codigoDigitado.text != "bocao"  && codigoDigitado.text != "Bocao" &&
		    codigoDigitado.text != "Bunny" && codigoDigitado.text != "bunny" 
		   ){

			DesblockTxt.text = "Senha incorreta";
			erro.Play();
		}
	}

	/// <summary>
	/// The hidden items stay unlocked in PlayerPrefs; only their objects are deactivated.
	/// </summary>
	public void Reset(){

		palhaco.gameObject.SetActive(false);
		boca.gameObject.SetActive(false);
		bunny.gameObject.SetActive(false);
		coroa.gameObject.SetActive(false);
		vaquinha.gameObject.SetActive(false);
		abu.gameObject.SetActive(false);

		DesblockTxt.text = " ";
		codigoDigitado.text = " ";
		DesblockTxt.gameObject.SetActive(false);
		codigoDigitado.gameObject.SetActive(false);

		brasilll.Stop();
	
	}

	
}
