/*
 * Shows in-game warning popups from stored popularity and clean-record ("Ficha") values and from
 * one-shot trigger flags. Update calls ChamaAlerta every frame. ChamaAlerta checks, in order, the
 * level-up flag, low popularity, the Ficha range, a reset that hides the popularity popup once
 * values are back in range, and the level-loss flag. A public int flag set to 1 arms its message,
 * and the code that shows the message sets the flag back to 0. The shared field i stops the
 * popularity and Ficha alerts from vibrating more than once until Start runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Alertas : MonoBehaviour
{

    public Text alertaPopTxt;
    public Text alertaFichaTxt;
    public Text alertaInfluTxt;

    public GameObject alertaPop;
    public GameObject alertaFicha;
    public GameObject alertaInflu;

    /// <summary>
    /// Trigger flags: a value of 1 arms the matching message, and showing it sets the flag back to
    /// 0. Start clears all five.
    /// </summary>
    public int alertaPassouLevel;
    public int alertaPopBaixo;
    public int alertaFichaBaixo;
    public int alertaFichaAlto;
    public int alertaPerdeuLevel;

    /// <summary>
    /// The Ficha checks read this field directly; it is not reloaded from PlayerPrefs here.
    /// </summary>
    public float fichaNaScene;

    int iPop = 0;
    int iFicha = 0;
    int iInflu = 0;
    /// <summary>
    /// Vibration latch: set to 1 after the first vibration in AlertaPop or AlertaFicha, and reset
    /// only in Start.
    /// </summary>
    int i;

    void Start()
    {
        alertaFichaAlto = 0;
        alertaFichaBaixo = 0;
        alertaPopBaixo = 0;
        alertaPassouLevel = 0;
        alertaPerdeuLevel = 0;
        i = 0;
    }

    void Update()
    {
        ChamaAlerta();
    }

    public void ChamaAlerta()
    {
        //sePassouDoLevel
        PassouLevel();

        //se sua Popularidade esta baixa
        if (PlayerPrefs.GetFloat("PopularidadeNaScene") <= 10)
        {
            AlertaPop();
        }
        // Calls AlertaFicha at 20 or below and at 90 or above, so values from 21 to 89 skip it.
        if (fichaNaScene <= 20 || fichaNaScene >= 90)
        {
            AlertaFicha();
        }

        // Reads the stored FichaNaScene, not the field, and hides only the popularity popup.
        // Example: popularity 50 with stored Ficha 50 clears the popup, but stored Ficha 25 leaves
        // it up.
        if (PlayerPrefs.GetFloat("PopularidadeNaScene") > 10 && PlayerPrefs.GetFloat("FichaNaScene") > 30 && PlayerPrefs.GetFloat("FichaNaScene") < 90)
        {
            alertaPopTxt.text = string.Empty;
            alertaPop.gameObject.SetActive(false);
        }

        if (alertaPerdeuLevel == 1)
        {
            alertaInfluTxt.text = "Ficha-Limpa baixa causa CPI. Você perdeu um level :(";
            alertaInflu.gameObject.SetActive(true);
            alertaPerdeuLevel = 0;
        }
    }

    public void AlertaPop()
    {
        if (PlayerPrefs.GetFloat("PopularidadeNaScene") <= 10 && alertaPopBaixo == 1 && PlayerPrefs.GetInt("LevelIndice") != 0)
        {
            alertaPopTxt.text = "Popularidade abaixo de 10. Você perdeu 1 level e Ficha Limpa";
            alertaPop.gameObject.SetActive(true);
            if (i == 0)
            {
                Handheld.Vibrate();
                i = 1;
            }
            alertaPopBaixo = 0;
        }
    }
    public void AlertaFicha()
    {
        // CPI and AlmaHonesta are never cleared here, so while either is 1 its text is rewritten
        // on every call. A later block in the same call overwrites the text.
        if (PlayerPrefs.GetInt("CPI") == 1)
        {
            alertaFichaTxt.text = "Ficha Limpa menor que 10 te levo a ser investigado em uma CPI. Popularidade e Influência são perdidadas";
            alertaFicha.gameObject.SetActive(true);
            if (i == 0)
            {
                Handheld.Vibrate();
                i = 1;
            }
        }
        if (PlayerPrefs.GetInt("AlmaHonesta") == 1)
        {
            alertaFichaTxt.text = "Com Ficha Limpa acima de 90, você é a maior Alma Honesta do Brasil! Sua Popularidade aumenta.";
            alertaFicha.gameObject.SetActive(true);
            if (i == 0)
            {
                Handheld.Vibrate();
                i = 1;
            }
        }

        // The > 0 test excludes zero. Example: fichaNaScene 15 with alertaFichaBaixo 1 shows this
        // text and disarms the flag.
        if (fichaNaScene <= 20 && fichaNaScene > 0 && alertaFichaBaixo == 1)
        {
            alertaFichaTxt.text = "Ficha Limpa menor que 10 causou uma CPI. Você perde Popularidade e Influência mais rápido";
            alertaFicha.gameObject.SetActive(true);
            if (i == 0)
            {
                Handheld.Vibrate();
                i = 1;
            }
            alertaFichaBaixo = 0;
        }

        if (fichaNaScene >= 90 && alertaFichaAlto == 1 && PlayerPrefs.GetInt("LevelIndice") != 0)
        {
            alertaFichaTxt.text = "Você é a maior Alma Honesta do país. Ficha Limpa acima de 90 te dá Popularidade e Influência.";
            alertaFicha.gameObject.SetActive(true);
            if (i == 0)
            {
                Handheld.Vibrate();
                i = 1;
            }
            alertaFichaAlto = 0;
        }
    }

    public void PassouLevel()
    {
        if(alertaPassouLevel == 1) {
            alertaInfluTxt.text = "Você passou de level e ganhou verba e Ficha Limpa!";
            alertaInflu.gameObject.SetActive(true);
            // Does not check i, so every level-up vibrates.
            Handheld.Vibrate();
            alertaPassouLevel = 0;
        }
    }
}
