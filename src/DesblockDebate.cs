/*
 * Every frame, shows the debate image and enables the politician button when either of two
 * PlayerPrefs unlock keys built from nome holds 1, and hides them when both hold 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesblockDebate : MonoBehaviour{

	public Image imgDebate;
	public Button Politico;
	public string nome;
	
	public void Update(){
		
		DesbloqueiaDebate();
	}
	public void DesbloqueiaDebate(){
		if (PlayerPrefs.GetInt(nome+"DesblockDebate") == 1){
			imgDebate.enabled = true;
			// Copies the unlock into a second key, which the last check reads.
			PlayerPrefs.SetInt("DesbloqueiaDebate"+nome,1);
			Politico.interactable = true;
		}
		if (PlayerPrefs.GetInt(nome+"DesblockDebate") == 0 && PlayerPrefs.GetInt("DesbloqueiaDebate"+nome) == 0){
			imgDebate.enabled = false;
			Politico.interactable = false;
		}

		if (PlayerPrefs.GetInt("DesbloqueiaDebate"+nome) == 1){
			imgDebate.enabled = true;
			Politico.interactable = true;
		}
	}
}
