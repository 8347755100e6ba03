/*
 * Runs a shop entry for one decoration item keyed by nome: buying subtracts preco from the stored
 * "Verba" balance and saves the "ItemComprado" + nome and "ItemNaScene" + nome flags as 1. Start
 * and every Update re-read those flags through FoiComprado, so the item's visibility and price
 * label follow the stored values. ForaScene clears the placement flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CompraItens : MonoBehaviour
{
    public string nome;
    public int preco;
    private int verba;
    public Text txt_preco;
    public Image bg_msg, bg_moeda;
    public Text info;
    public AudioSource SemVerba;
    public GameObject Itensdecoracao, painelItem;
    public bool comprado, naScene;

    /// <summary>
    /// Runs every frame, so any change to the stored flags, including one made by ForaScene, shows
    /// up on the next frame.
    /// </summary>
    public void Update(){
         FoiComprado();
        if (PlayerPrefs.GetInt("ItemNaScene" + nome) == 1){
            Itensdecoracao.gameObject.SetActive(true);
            painelItem.gameObject.SetActive(true);
        }
    }

    public void Start(){
        txt_preco.text = preco.ToString();
        FoiComprado();
    }

    /// <summary>
    /// Clears the warning two seconds after AtivaFuncoes starts it; a second failed purchase starts
    /// another timer.
    /// </summary>
    IEnumerator tempo () {
        yield return new WaitForSeconds(2);
        info.text = string.Empty;
        bg_msg.gameObject.SetActive(false);
    } 

    /// <summary>
    /// "GastouVerba" is written when a purchase with a nonzero price goes through.
    /// </summary>
    public void AtivaFuncoes(){
        // A price equal to the balance is accepted and leaves 0; for example, Verba 50 and preco
        // 30 leaves 20.
        verba = PlayerPrefs.GetInt("Verba");
        if( verba >= preco){
            if(preco != 0 ){
                PlayerPrefs.SetInt("GastouVerba", 1);
            }
            PlayerPrefs.SetInt("Verba", PlayerPrefs.GetInt("Verba") - preco);          
            Itensdecoracao.gameObject.SetActive(true);
            painelItem.gameObject.SetActive(true);
            PlayerPrefs.SetInt("ItemComprado" + nome, 1);
            PlayerPrefs.SetInt("ItemNaScene" + nome, 1);
            // With the price zeroed, a repeat call passes the check and subtracts nothing.
            preco = 0;
            comprado = true;
            naScene = true;
        } else if (verba < preco){
            bg_msg.gameObject.SetActive(true);
            info.text = "Você não tem verba o suficiente";
            StartCoroutine(tempo());
            comprado = false;
            naScene = false;
            PlayerPrefs.SetInt("ItemComprado" + nome, 0);
            SemVerba.Play();
        }
    }

    /// <summary>
    /// Missing keys read as 0, so an item that was never bought changes nothing here.
    /// </summary>
    public void FoiComprado(){
        if (PlayerPrefs.GetInt("ItemComprado" + nome) == 1){
            comprado = true;
            preco = 0;
            txt_preco.text = preco.ToString();
            bg_moeda.gameObject.SetActive(false);
            if (PlayerPrefs.GetInt("ItemNaScene" + nome) == 1){
                Itensdecoracao.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("ItemNaScene" + nome) == 0){
                Itensdecoracao.gameObject.SetActive(false);
            }
        }
    }

    public void ForaScene(){
        PlayerPrefs.SetInt("ItemNaScene" + nome, 0);
         Itensdecoracao.gameObject.SetActive(false);
    }

}
