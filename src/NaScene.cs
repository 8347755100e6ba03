/*
 * Every frame, reads ten per-character flags keyed as a name plus "DentroScene" from PlayerPrefs.
 * For each flag equal to 1, it calls the matching Ativa method on the Partido component of
 * partido. The flags stay stored, so those calls repeat every frame until another component writes
 * a different value. Several characters can be activated in one frame, in the fixed order Lula
 * through Daci.
 */
using UnityEngine;

public class NaScene : MonoBehaviour
{
    /// <summary>
    /// These are copies of the stored flags, refreshed each frame, so values edited in the
    /// Inspector are overwritten on the next Update.
    /// </summary>
    public int LulaDentroScene, CiroDentroScene, BolsoDentroScene, DilmaDentroScene,
    SuplicyDentroScene, EneasDentroScene, DodorioDentroScene, HaddardDentroScene,
    CunhaDentroScene, DaciDentroScene;
    public GameObject partido;
    
    public void Update(){
        LulaDentroScene = PlayerPrefs.GetInt("LulaDentroScene");
       CiroDentroScene = PlayerPrefs.GetInt("CiroDentroScene");
       BolsoDentroScene = PlayerPrefs.GetInt("BolsoDentroScene");
       DilmaDentroScene = PlayerPrefs.GetInt("DilmaDentroScene");
       SuplicyDentroScene = PlayerPrefs.GetInt("SuplicyDentroScene");
       EneasDentroScene = PlayerPrefs.GetInt("EneasDentroScene");
       DodorioDentroScene = PlayerPrefs.GetInt("DodorioDentroScene");
       HaddardDentroScene = PlayerPrefs.GetInt("HaddardDentroScene");
       CunhaDentroScene = PlayerPrefs.GetInt("CunhaDentroScene");
       DaciDentroScene = PlayerPrefs.GetInt("DaciDentroScene");
       
       // Only the value 1 triggers a call; 0, a missing key or any other number skips it.
       if(LulaDentroScene == 1) {
           partido.gameObject.GetComponent<Partido>().AtivaLula();
       }

       if(CiroDentroScene == 1){
           partido.gameObject.GetComponent<Partido>().AtivaCiro();
       }

       if(BolsoDentroScene == 1){
            partido.gameObject.GetComponent<Partido>().AtivaBolso();
       }

       if(DilmaDentroScene == 1){
           partido.gameObject.GetComponent<Partido>().AtivaDilma();
       }

       if(SuplicyDentroScene == 1){
           partido.gameObject.GetComponent<Partido>().AtivaSuplicy();
       }

       if(EneasDentroScene == 1){
           partido.gameObject.GetComponent<Partido>().AtivaEneas();
       }

       if(DodorioDentroScene == 1){
           partido.gameObject.GetComponent<Partido>().AtivaDodorio();
       }

       if(HaddardDentroScene == 1){
           partido.gameObject.GetComponent<Partido>().AtivaHaddard();
       }

       if(CunhaDentroScene == 1){
           partido.gameObject.GetComponent<Partido>().AtivaCunha();
       }
       if(DaciDentroScene == 1){
           partido.gameObject.GetComponent<Partido>().AtivaDaci();
       }
    }

}
