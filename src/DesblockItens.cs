/*
 * When DesbloqueiaItem is called and the stored key nome + "Desblock" equals 1, it enables the
 * item button; no code here disables it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesblockItens : MonoBehaviour
{
    
     public string nome;
    public Button item;

    public void Update(){
       
    }

    public void DesbloqueiaItem(){
        if (PlayerPrefs.GetInt(nome + "Desblock") == 1){
            item.interactable = true;
        } 
    }
}
