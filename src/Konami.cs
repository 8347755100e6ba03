/*
 * Builds a string from direction and letter button presses and, once it equals the full code,
 * shows the secret object, plays a sound once and records the debate unlock under
 * DaciDesblockDebate in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Konami : MonoBehaviour{

	public string codigoKonami;
	public Text textoDesbloqueou;
	public GameObject secredoLiberado;
	public AudioSource Somdesbloqueou;
	bool tocarSom;

	public void Awake(){
		textoDesbloqueou.text = string.Empty;
		secredoLiberado.gameObject.SetActive(false);
		tocarSom = false;
		// Presses only append to this string and nothing else clears it, so one wrong press means
		// it can no longer equal the code until Awake runs again.
		codigoKonami = string.Empty;
	}
	public void Update(){

		if(codigoKonami == "CimaCimaBaixoBaixoEsquerdaDireitaEsquerdaDireitaBA"){
			secredoLiberado.gameObject.SetActive(true);
			// tocarSom limits the sound, the message and the PlayerPrefs write to the first frame
			// the code matches; later frames only keep the object active.
			if(!tocarSom){
				Somdesbloqueou.Play();
				tocarSom = true;
				if(PlayerPrefs.GetInt("DaciDesblockDebate") == 0 ){
					textoDesbloqueou.text = "Pela Glória de DEUX! Você desbloqueou o debate com Dacioloco";
				PlayerPrefs.SetInt("DaciDesblockDebate",1);
				}
				else if(PlayerPrefs.GetInt("DaciDesblockDebate") == 1 ){
					textoDesbloqueou.text = "Você já desbloqueou esse debate. Vá até o menu de debates para desbloquear esse personagem";
				}
			}
		}

	}

	public void Cima(){
		codigoKonami = codigoKonami +  "Cima";
	}
	public void Baixo(){
		codigoKonami = codigoKonami +  "Baixo";
	}
	public void Esquerda(){
		codigoKonami = codigoKonami + "Esquerda";
	}
	public void Direita(){
		codigoKonami = codigoKonami +  "Direita";
	}
	public void A(){
		codigoKonami = codigoKonami + "A";
	}
	public void B(){
		codigoKonami = codigoKonami + "B";
	}
}
