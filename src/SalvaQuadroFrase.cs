/*
 * Loads the saved board phrase into a Text on Awake, falling back to a default when none is
 * stored; MudaFrase saves the current text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SalvaQuadroFrase : MonoBehaviour
{
    public Text fraseNoQuadro;

    private void Awake(){
        SalvaFrase();
    }
     public void SalvaFrase(){
        
        fraseNoQuadro.text = PlayerPrefs.GetString("FraseNoQuadro");
        if( fraseNoQuadro.text == string.Empty){
            fraseNoQuadro.text = "Seja Criativo";
        }
    }
    public void MudaFrase(){
        PlayerPrefs.SetString("FraseNoQuadro", fraseNoQuadro.text);
    }

   
}
