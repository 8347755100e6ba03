/*
 * Runs a Unity influence screen where the player pays 5 from the "Verba" PlayerPrefs balance per
 * click on one of three buttons, each raising its own counter by 25 up to 100, with a sprite and
 * an audio pitch showing the level. Each frame, Update redraws the counters, runs GanhaInflu to
 * consume a pending payment, and runs MostraInflu to load the selected politician's influence and
 * cap from its Influencia and Cargos components. The payment that brings all three counters to 100
 * makes GanhaInflu call ApagaTudo, which zeroes them and saves CompletouInteraInflu as 1. The
 * selected politician is the 0–9 index in the DentroDaScene preference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class InteraInflu : MonoBehaviour
{
    //vida dos políticos
    public Sprite[] img_vida;
    public Image vida1_imageUI;
    public Image vida2_imageUI;
    public Image vida3_imageUI;
    /// <summary>
    /// Each counter starts at 0 and only grows by 25 while below 100, so it is always 0, 25, 50, 75
    /// or 100.
    /// </summary>
    int vida1;
    int vida2;
    int vida3;
    /// <summary>
    /// Sum of the three counters, recomputed in GanhaInflu; it reaches 300 only when every counter
    /// is 100.
    /// </summary>
    public int somaVida;
    public Text verba_txtUI;
    public Text influ_txtUI;
    public int verba;
    /// <summary>
    /// Amount of the last payment on each button: 5 after a successful payment, 0 after Awake or a
    /// reset in ApagaTudo; the Propina methods subtract it from the saved balance.
    /// </summary>
    public int propina1;
    public int propina2;
    public int propina3;

    public AudioSource som1;
    public AudioSource som2;
    public AudioSource som3;
    int dentroDaScene;
    /// <summary>
    /// Set by any Propina method and cleared by the next GanhaInflu call with an index of 0–9.
    /// </summary>
    bool depositou;
    bool jaPagou;
    public GameObject msg;
    /// <summary>
    /// Influence of the selected politician; MostraInflu overwrites it from the Influencia
    /// component each call, and GanhaInflu may first load it from the saved preference on a paying
    /// frame.
    /// </summary>
    float influencia;
    public Text info;

    //Barra de sucesso
    public Slider barraInflu;

    /// <summary>
    /// Cap taken from the selected politician's Cargos component and used as the slider maximum and
    /// in the remaining-influence text.
    /// </summary>
    float maxInflu;

    //Texto referente a variavel maxInflu
    public Text maxInflu_txtUI;

    //Texto que mostra o level do jogador
    public Text lvlTxt;

    //Game Objects
    public GameObject Lula;
    public GameObject Ciro;
    public GameObject Dilma;
    public GameObject Bolso;
    public GameObject Suplicy;
    public GameObject Eneas;
    public GameObject Dodorio;
    public GameObject Haddard;
    public GameObject Cunha;
    public GameObject Daci;
    public Button CompraInflu1;
    public Button CompraInflu2;
    public Button CompraInflu3;
    public GameObject msgNinguemNaScene;
    public GameObject PartidoManager;
    public GameObject msgTutorial;

    public bool mostraTutorial;

    /// <summary>
    /// Zeroes the counters and payments so each time this screen loads it starts empty, then fills
    /// the influence and balance texts once before the first frame.
    /// </summary>
    public void Awake()
    {
        mostraTutorial = true;
        influ_txtUI.text = Mathf.Round(influencia).ToString();
        vida1 = 0;
        vida2 = 0;
        vida3 = 0;
        propina1 = 0;
        propina2 = 0;
        propina3 = 0;
        GanhaInflu();
        MostraInflu();

        verba = PlayerPrefs.GetInt("Verba");

        verba_txtUI.text = verba.ToString();
    }

    // Update is called once per frame
    public void Update()
    {
        Tutorial();
        // PlayerPrefs returns 0 for a missing LevelIndice key, so a fresh save shows "LVL: 0".
        lvlTxt.text = "LVL: " + PlayerPrefs.GetInt("LevelIndice").ToString();
        influ_txtUI.text = Mathf.Round(influencia).ToString();
        // The sprites are drawn before GanhaInflu, so on the frame a full set is reset they still
        // show full, and the empty sprites appear on the next frame.
        mudaSpriteVida();
        GanhaInflu();
        MostraInflu();

        verba = PlayerPrefs.GetInt("Verba");

        verba_txtUI.text = verba.ToString();

        // Only counts 0 and 1 are handled; any other value leaves all three buttons and the notice
        // unchanged.
        if (PartidoManager.gameObject.GetComponent<Partido>().qtosNaScene == 0)
        {
            CompraInflu1.interactable = false;
            CompraInflu2.interactable = false;
            CompraInflu3.interactable = false;
            msgNinguemNaScene.gameObject.SetActive(true);
        }

        if (PartidoManager.gameObject.GetComponent<Partido>().qtosNaScene == 1)
        {
            CompraInflu1.interactable = true;
            CompraInflu2.interactable = true;
            CompraInflu3.interactable = true;
            msgNinguemNaScene.gameObject.SetActive(false);
        }
    }

    public void FechaTutorial()
    {
        mostraTutorial = false;
    }

    public void Tutorial()
    {
        // The panel shows while LevelIndice is 1 or less until FechaTutorial is called; on higher
        // levels its active state is left as it was.
        if (PlayerPrefs.GetInt("LevelIndice") <= 1 && mostraTutorial == true)
        {
            msgTutorial.gameObject.SetActive(true);
        }

        if (mostraTutorial == false)
        {
            msgTutorial.gameObject.SetActive(false);
        }
    }

    //Muda as cores do indicador da vida do político
    public void mudaSpriteVida()
    {
        //muda a vida do político 1
        if (vida1 < 25)
        {
            // The checks have no else, so the last threshold met wins: vida1 at 75 sets sprites 1,
            // 2 and then 3, and the pitch ends at 2.0. Below 25 only the sprite changes and the
            // pitch keeps its previous value; img_vida needs at least five entries.
            vida1_imageUI.sprite = img_vida[0];
        }

        if (vida1 >= 25)
        {
            vida1_imageUI.sprite = img_vida[1];
            som1.pitch = 1.0f;
        }

        if (vida1 >= 50)
        {
            vida1_imageUI.sprite = img_vida[2];
            som1.pitch = 1.5f;
        }

        if (vida1 >= 75)
        {
            vida1_imageUI.sprite = img_vida[3];
            som1.pitch = 2.0f;
        }

        if (vida1 >= 100)
        {
            vida1_imageUI.sprite = img_vida[4];
            som1.pitch = 2.5f;
        }

        //muda a vida do político 2
        if (vida2 < 25)
        {
            // The same thresholds apply to the second counter and som2.
            vida2_imageUI.sprite = img_vida[0];
        }

        if (vida2 >= 25)
        {
            vida2_imageUI.sprite = img_vida[1];
            som2.pitch = 1.0f;
        }

        if (vida2 >= 50)
        {
            vida2_imageUI.sprite = img_vida[2];
            som2.pitch = 1.5f;
        }

        if (vida2 >= 75)
        {
            vida2_imageUI.sprite = img_vida[3];
            som2.pitch = 2.0f;
        }

        if (vida2 >= 100)
        {
            vida2_imageUI.sprite = img_vida[4];
            som2.pitch = 2.5f;
        }

        //muda a vida do político 3
        if (vida3 < 25)
        {
            // The same thresholds apply to the third counter and som3.
            vida3_imageUI.sprite = img_vida[0];
        }

        if (vida3 >= 25)
        {
            vida3_imageUI.sprite = img_vida[1];
            som3.pitch = 1.0f;
        }

        if (vida3 >= 50)
        {
            vida3_imageUI.sprite = img_vida[2];
            som3.pitch = 1.5f;
        }

        if (vida3 >= 75)
        {
            vida3_imageUI.sprite = img_vida[3];
            som3.pitch = 2.0f;
        }

        if (vida3 >= 100)
        {
            vida3_imageUI.sprite = img_vida[4];
            som3.pitch = 2.5f;
        }
    }

    /// <summary>
    /// Reads the index, updates the sum and, only while a payment is pending, consumes it for index
    /// 0–9; an index outside that range leaves depositou true.
    /// </summary>
    public void GanhaInflu()
    {
        dentroDaScene = PlayerPrefs.GetInt("DentroDaScene");

        influ_txtUI.text = Mathf.Round(influencia).ToString();

        somaVida = vida1 + vida2 + vida3;

        if (depositou == true)
        {
            switch (dentroDaScene)
            {
                case 0:
                    // The saved value is used only until MostraInflu runs later in the same
                    // Update; its opening lines still draw the slider and text with it before the
                    // component value replaces it.
                    influencia = PlayerPrefs.GetFloat("InfluLula");
                    depositou = false;
                    jaPagou = true;

                    // The sum is only checked while a payment is pending, so the reset happens on
                    // the click that brings the last counter to 100.
                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }

                    break;

                case 1:
                    influencia = PlayerPrefs.GetFloat("InfluCiro");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;

                case 2:
                    influencia = PlayerPrefs.GetFloat("InfluBolso");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;

                case 3:
                    influencia = PlayerPrefs.GetFloat("InfluDilma");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;

                case 4:
                    influencia = PlayerPrefs.GetFloat("InfluSuplicy");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;

                case 5:
                    influencia = PlayerPrefs.GetFloat("InfluEneas");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;

                case 6:
                    influencia = PlayerPrefs.GetFloat("InfluDodorio");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;

                case 7:
                    influencia = PlayerPrefs.GetFloat("InfluHaddard");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;

                case 8:
                    influencia = PlayerPrefs.GetFloat("InfluCunha");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;

                case 9:
                    influencia = PlayerPrefs.GetFloat("InfluDaci");
                    depositou = false;
                    jaPagou = true;

                    if (somaVida == 300)
                    {
                        ApagaTudo();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Waits 3 seconds, then hides the notice panel and clears its text.
    /// </summary>
    IEnumerator tempo()
    {
        yield return new WaitForSeconds(3f);

        msg.gameObject.SetActive(false);
        info.text = string.Empty;
    }

    /// <summary>
    /// Pays 5 to raise vida1 by 25. Example: Verba 12 and vida1 50 give Verba 7, vida1 75 and a
    /// pending payment. Verba 12 with vida1 already at 100 changes nothing and shows no notice, and
    /// Verba 3 only shows the insufficient-funds notice for 3 seconds.
    /// </summary>
    public void Propina1()
    {

            // The check uses a fresh read, so a second payment in the same frame sees the first.
            verba = PlayerPrefs.GetInt("Verba");
            if (verba >= 5 && vida1 < 100)
            {
                propina1 = 5;
                PlayerPrefs.SetInt("Verba", PlayerPrefs.GetInt("Verba") - propina1);
                vida1 = vida1 + 25;
                depositou = true;
            }

            if (verba < 5)
            {
                msg.gameObject.SetActive(true);
                info.text = "Você não tem verba suficiente";
                StartCoroutine(tempo());
            }
    }

    /// <summary>
    /// Same rule as Propina1, applied to the second counter.
    /// </summary>
    public void Propina2()
    {
            verba = PlayerPrefs.GetInt("Verba");
            if (verba >= 5 && vida2 < 100)
            {
                propina2 = 5;
                PlayerPrefs.SetInt("Verba", PlayerPrefs.GetInt("Verba") - propina2);
                vida2 = vida2 + 25;
                depositou = true;
            }

            if (verba < 5)
            {
                msg.gameObject.SetActive(true);
                info.text = "Você não tem verba suficiente";
                StartCoroutine(tempo());
            }
    }

    /// <summary>
    /// Same rule as Propina1, applied to the third counter.
    /// </summary>
    public void Propina3()
    {
            verba = PlayerPrefs.GetInt("Verba");
            if (verba >= 5 && vida3 < 100)
            {
                propina3 = 5;
                PlayerPrefs.SetInt("Verba", PlayerPrefs.GetInt("Verba") - propina3);
                vida3 = vida3 + 25;
                depositou = true;
            }

            if (verba < 5)
            {
                msg.gameObject.SetActive(true);
                info.text = "Você não tem verba suficiente";
                StartCoroutine(tempo());
            }
    }

    /// <summary>
    /// The text and slider use the values from before this call's refresh. Example: maxInflu 100
    /// and influencia 62.4 show "+ 38" (37.6 rounded) with the slider at 62.4, and the switch then
    /// loads the new values that the next call will draw.
    /// </summary>
    private void MostraInflu()
    {
        maxInflu_txtUI.text = "+ " + Mathf.Round(maxInflu - influencia).ToString();
        barraInflu.maxValue = maxInflu;
        barraInflu.value = influencia;

        // Both values come from components on the selected object, so it needs Influencia and
        // Cargos; an index outside 0–9 keeps the previous values.
        switch (dentroDaScene)
        {
            case 0:
                influencia = Lula.gameObject.GetComponent<Influencia>().influLula;
                maxInflu = Lula.GetComponent<Cargos>().maxInflu;
                break;

            case 1:
                influencia = Ciro.gameObject.GetComponent<Influencia>().influCiro;
                maxInflu = Ciro.GetComponent<Cargos>().maxInflu;
                break;

            case 2:
                influencia = Bolso.gameObject.GetComponent<Influencia>().influBolso;
                maxInflu = Bolso.GetComponent<Cargos>().maxInflu;
                break;

            case 3:
                influencia = Dilma.gameObject.GetComponent<Influencia>().influDilma;
                maxInflu = Dilma.GetComponent<Cargos>().maxInflu;
                break;

            case 4:
                influencia = Suplicy.gameObject.GetComponent<Influencia>().influSuplicy;
                maxInflu = Suplicy.GetComponent<Cargos>().maxInflu;
                break;

            case 5:
                influencia = Eneas.gameObject.GetComponent<Influencia>().influEneas;
                maxInflu = Eneas.GetComponent<Cargos>().maxInflu;
                break;

            case 6:
                influencia = Dodorio.gameObject.GetComponent<Influencia>().influDodorio;
                maxInflu = Dodorio.GetComponent<Cargos>().maxInflu;
                break;

            case 7:
                influencia = Haddard.gameObject.GetComponent<Influencia>().influHaddard;
                maxInflu = Haddard.GetComponent<Cargos>().maxInflu;
                break;

            case 8:
                influencia = Cunha.gameObject.GetComponent<Influencia>().influCunha;
                maxInflu = Cunha.GetComponent<Cargos>().maxInflu;
                break;

            case 9:
                influencia = Daci.gameObject.GetComponent<Influencia>().influDaci;
                maxInflu = Daci.GetComponent<Cargos>().maxInflu;
                break;
        }
    }

    /// <summary>
    /// Resets the counters and payments only when somaVida is 300; the notice is always cleared.
    /// </summary>
    public void ApagaTudo()
    {
        if (somaVida == 300)
        {
            vida1 = 0;
            vida2 = 0;
            vida3 = 0;
            propina1 = 0;
            propina2 = 0;
            propina3 = 0;
        }

        msg.gameObject.SetActive(false);
        info.text = string.Empty;
        // Saved on every call, so any call marks the screen as completed, even one that did not
        // reset the counters.
        PlayerPrefs.SetInt("CompletouInteraInflu", 1);
    }

}
