/*
 * Runs a Unity screen where the player spends 10 from the "Verba" PlayerPrefs balance on the
 * politician whose 0–9 index is stored under "DentroDaScene", showing that politician's rounded
 * fichaLimpa score on a slider and a text. Each frame, Update re-reads the balance, then runs
 * GanhaFicha to consume a pending deposit, MostraFicha to refresh the index and score, and
 * QuemTaNaScene to rewrite the headline texts. Two flags carry the state between these calls:
 * DepositaVerba sets depositou, GanhaFicha turns it into jaPagou, and Apagatxt clears jaPagou so
 * the default text returns. The buy button is enabled when Partido reports qtosNaScene 1 and
 * disabled when it reports 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Needs the ten politician objects, each carrying a FichaLimpa component, and a PartidoManager
/// carrying a Partido component, because MostraFicha and Update call GetComponent on them every
/// frame.
/// </summary>
public class InteraFicha : MonoBehaviour
{

    public GameObject verbaBtn;
    public int verba;
    public Text verba_txtUI;
    /// <summary>
    /// Selected politician index, copied from the DentroDaScene preference in MostraFicha;
    /// GanhaFicha and QuemTaNaScene read whatever the last MostraFicha call stored, and a value
    /// outside 0–9 matches no case, so no text changes.
    /// </summary>
    int dentroDaScene;
    /// <summary>
    /// Pending-deposit flag: DepositaVerba sets it and the next GanhaFicha call with an index of
    /// 0–9 clears it.
    /// </summary>
    public bool depositou;
    /// <summary>
    /// While true, QuemTaNaScene shows the praise line under the "Bilhete Premiado" header every
    /// frame; only Apagatxt and Awake set it back to false.
    /// </summary>
    public bool jaPagou = false;
    /// <summary>
    /// Rounded score of the selected politician, drawn on a slider whose max is 100; DepositaVerba
    /// compares it with 90 and 91, and since it is always rounded no value falls between the two.
    /// </summary>
    public float fichaLimpa;
    public Text ficha_txtUI;
    public Text info;
    public Text txtDelação;
    public Text txtHeaderDelacao;
    /// <summary>
    /// Written by QuemTaNaScene and read by GanhaFicha, so in Update the name GanhaFicha uses comes
    /// from the previous frame's QuemTaNaScene call.
    /// </summary>
    string nomePoli;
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
    public Slider barraFicha;
    public GameObject msg;
    public GameObject PartidoManager;
    public GameObject msgNinguemNaScene;
    public GameObject msgTutorial;
    public Button compraFicha;
    public bool mostraTutorial;

    /// <summary>
    /// Clears both flags so no stale deposit is consumed, then runs the three refresh steps once so
    /// the texts are filled before the first frame; MostraFicha runs before QuemTaNaScene, so the
    /// names come from the stored index and not from the default 0.
    /// </summary>
    void Awake()
    {
        mostraTutorial = true;
        depositou = false;
        jaPagou = false;
        msg.gameObject.SetActive(false);
        GanhaFicha();
        MostraFicha();
        QuemTaNaScene();
    }

    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key has never been saved, so a new player starts
        // with 0 shown.
        verba = PlayerPrefs.GetInt("Verba");

        verba_txtUI.text = verba.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        Tutorial();

        // Read again each frame so any write to the Verba key, including the one in DepositaVerba,
        // shows at once.
        verba = PlayerPrefs.GetInt("Verba");

        verba_txtUI.text = verba.ToString();

        // The order matters: GanhaFicha uses the index and name from the previous frame,
        // MostraFicha then refreshes index and score, and QuemTaNaScene runs last, so its texts
        // are the ones left on screen.
        GanhaFicha();
        MostraFicha();
        QuemTaNaScene();

        // Only counts 0 and 1 are handled; any other qtosNaScene leaves the button and the notice
        // as they were.
        if (PartidoManager.gameObject.GetComponent<Partido>().qtosNaScene == 0)
        {
            compraFicha.interactable = false;
            msgNinguemNaScene.gameObject.SetActive(true);
        }

        if (PartidoManager.gameObject.GetComponent<Partido>().qtosNaScene == 1)
        {
            compraFicha.interactable = true;
            msgNinguemNaScene.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Nothing after Awake sets mostraTutorial back to true, so once this runs the panel stays
    /// hidden for the rest of this component's life.
    /// </summary>
    public void FechaTutorial()
    {
        mostraTutorial = false;
    }

    public void Tutorial()
    {
        // Shown only while LevelIndice is 1 or less; on later levels with mostraTutorial still
        // true neither branch runs, so the panel keeps whatever active state it already had.
        if (PlayerPrefs.GetInt("LevelIndice") <= 1 && mostraTutorial == true)
        {
            msgTutorial.gameObject.SetActive(true);
        }

        if (mostraTutorial == false)
        {
            msgTutorial.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Spends 10 only when the score is 90 or less. Example: Verba 25 and fichaLimpa 40 save Verba
    /// as 15 and set depositou; Verba 25 and fichaLimpa 95 spend nothing and show the "already most
    /// honest" notice; Verba 5 and fichaLimpa 95 fire both notices, and the second text replaces
    /// the first.
    /// </summary>
    public void DepositaVerba()
    {
        verba = PlayerPrefs.GetInt("Verba");
        
        if (fichaLimpa <= 90 && verba >= 10)
        {
            // Reads the key again rather than reusing verba; both give the same value, so the
            // saved balance drops by exactly 10.
            verba = PlayerPrefs.GetInt("Verba") - 10;
            PlayerPrefs.SetInt("Verba", verba);
            depositou = true;// se depositou é verdadeiro
        }


        else if (verba < 10)
        {
            msg.gameObject.SetActive(true);
            info.text = "Você não tem verba suficiente";
            // tempo hides the notice after 3 seconds; each call starts its own timer, so with
            // overlapping notices the earliest timer hides the panel.
            StartCoroutine(tempo());
        }

        if (fichaLimpa >= 91)
        {
            msg.gameObject.SetActive(true);
            info.text = "Você já é a alma mais honesta do Brasil";
            StartCoroutine(tempo());
        }
    }

    /// <summary>
    /// Turns a pending deposit into the paid state for indexes 0–9: it clears depositou, sets
    /// jaPagou and writes a praise line with nomePoli. With depositou false it does nothing, and
    /// with an index outside 0–9 depositou stays true. In Update, QuemTaNaScene then writes the
    /// same line again and also switches the header.
    /// </summary>
    public void GanhaFicha()
    {
        if (depositou == true)
        {
                switch (dentroDaScene)
                {
                    case 0:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = "É possível contar nos dedos da mão quantos políticos são tão honestos quanto " + nomePoli + ", a alma mais honesta do Brasil";
                        break;

                    case 1:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = "Quem duvida da honestidade de " + nomePoli + ", que vá pra casa do Romero Jucá!";
                        break;

                    case 2:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = nomePoli + " É só não usar auxílio moradia pra comer gente que não suja a Ficha e acabou, acabou!";
                        break;

                    case 3:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = "A meta de honestidade de " + nomePoli + " foi dobrada. É a maior conquista do Brasil — depois da mandioca. ";
                        break;

                    case 4:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = "O EMINEM brasileiro, " + nomePoli + " é honestão e do povo.";
                        break;

                    case 5:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = nomePoli + " saiu de sua tumba para salvar a nação de todos os males";
                        break;

                    case 6:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = nomePoli + " é honesto. É o grande gestor da política brasileira";
                        break;

                    case 7:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = nomePoli + " é o homem escolhido por Mr. Nine. Isso não deixa dúvidas sobre sua honestidade e ética";
                        break;

                    case 8:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = "O Dalai Lama brasileiro, " + nomePoli + ",  mesmo injustiçado, segue sendo o mais honesto e lindo político da nossa nação.";
                        break;

                    case 9:
                        depositou = false;
                        jaPagou = true;
                        txtDelação.text = "'(...) pela Glória de Deux, não há pessoa mais honesta e Ficha Limpa que " + nomePoli + "(...)' - Mateus, 3: 21-32";
                        break;
                }
            }
    }

    /// <summary>
    /// The slider is assigned before fichaLimpa is refreshed, so it shows the value from the
    /// previous call. Example: a stored score moving from 40.3 to 52.6 makes this call show text 53
    /// with the slider at 40, and the next call moves the slider to 53.
    /// </summary>
    public void MostraFicha()
    {
        barraFicha.maxValue = 100;
        barraFicha.value = fichaLimpa;
        // Each case reads that politician's own field on its FichaLimpa component, so the
        // component must be on the object; an index outside 0–9 keeps the previous fichaLimpa and
        // text.
        dentroDaScene = PlayerPrefs.GetInt("DentroDaScene");
        switch (dentroDaScene)
        {

            case 0:
                fichaLimpa = Mathf.Round(Lula.GetComponent<FichaLimpa>().fichaLula);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 1:
                fichaLimpa = Mathf.Round(Ciro.GetComponent<FichaLimpa>().fichaCiro);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 2:
                fichaLimpa = Mathf.Round(Bolso.GetComponent<FichaLimpa>().fichaBolso);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 3:
                fichaLimpa = Mathf.Round(Dilma.GetComponent<FichaLimpa>().fichaDilma);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 4:
                fichaLimpa = Mathf.Round(Suplicy.GetComponent<FichaLimpa>().fichaSuplicy);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 5:
                fichaLimpa = Mathf.Round(Eneas.GetComponent<FichaLimpa>().fichaEneas);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 6:
                fichaLimpa = Mathf.Round(Dodorio.GetComponent<FichaLimpa>().fichaDodorio);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 7:
                fichaLimpa = Mathf.Round(Haddard.GetComponent<FichaLimpa>().fichaHaddard);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 8:
                fichaLimpa = Mathf.Round(Cunha.GetComponent<FichaLimpa>().fichaCunha);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;

            case 9:
                fichaLimpa = Mathf.Round(Daci.GetComponent<FichaLimpa>().fichaDaci);
                ficha_txtUI.text = fichaLimpa.ToString();
                break;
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
    /// Hides the notice and clears jaPagou, so the next QuemTaNaScene call writes the default text
    /// and the "Delação Premiada" header again.
    /// </summary>
    public void Apagatxt()
    {
        msg.gameObject.SetActive(false);
        info.text = string.Empty;
        jaPagou = false;
    }

    /// <summary>
    /// The first block runs unless both flags are true; after GanhaFicha has run, depositou is
    /// false for any index of 0–9, so this block sets nomePoli and the default text on nearly every
    /// call. The second block then, while jaPagou is true, replaces the text with the praise line
    /// and changes the header, so the praise stays on screen every frame until Apagatxt.
    /// </summary>
    public void QuemTaNaScene()
    {
        if (jaPagou == false || depositou == false)
        {
                switch (dentroDaScene)
                {
                    case 0:
                        nomePoli = "Mr. Nine";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 1:
                        nomePoli = "Corone";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 2:
                        nomePoli = "Bolsonitro";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 3:
                        nomePoli = "Dilmãe";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 4:
                        nomePoli = "Papito";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 5:
                        nomePoli = "RIP Eneas";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 6:
                        nomePoli = "Dodorio";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 7:
                        nomePoli = "Haddard";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 8:
                        nomePoli = "Principe Suiço";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;

                    case 9:
                        nomePoli = "Dacioloco";
                        txtDelação.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                        txtHeaderDelacao.text = "Delação Premiada";
                        break;
                    
                }
        }

        // The praise lines match the ones GanhaFicha writes for the same index; cases 0–2 also
        // clear depositou here.
        if (jaPagou == true)
        {
                switch (dentroDaScene)
                {
                    case 0:
                    jaPagou = true;
                    depositou = false;
                    txtDelação.text = "É possível contar nos dedos da mão quantos políticos são tão honestos quanto " + nomePoli + ", a alma mais honesta do Brasil";
                    txtHeaderDelacao.text = "Bilhete Premiado";
                    break;

                    case 1:
                    jaPagou = true;
                    depositou = false;
                    txtDelação.text = "Quem duvida da honestidade de " + nomePoli + ", que vá pra casa do Romero Jucá!";
                    txtHeaderDelacao.text = "Bilhete Premiado";
                    break;

                    case 2:
                    jaPagou = true;
                    depositou = false;
                    txtDelação.text = nomePoli + " É só não usar auxílio moradia pra comer gente que não suja a Ficha e acabou, acabou!";
                    txtHeaderDelacao.text = "Bilhete Premiado";
                    break;

                    case 3:
                    jaPagou = true;
                        txtDelação.text = "A meta de honestidade de " + nomePoli + " foi dobrada. É a maior conquista do Brasil — depois da mandioca. ";
                        txtHeaderDelacao.text = "Bilhete Premiado";
                        break;

                    case 4:
                    jaPagou = true;
                        txtDelação.text = "O EMINEM brasileiro, " + nomePoli + " é honestão e do povo.";
                        txtHeaderDelacao.text = "Bilhete Premiado";
                        break;

                    case 5:
                    jaPagou = true;
                        txtDelação.text = nomePoli + " saiu de sua tumba para salvar a nação de todos os males";
                        txtHeaderDelacao.text = "Bilhete Premiado";
                        break;

                    case 6:
                    jaPagou = true;
                        txtDelação.text = nomePoli + " é honesto. É o grande gestor da política brasileira";
                        txtHeaderDelacao.text = "Bilhete Premiado";
                        break;

                    case 7:
                    jaPagou = true;
                        txtDelação.text = nomePoli + " é o homem escolhido por Mr. Nine. Isso não deixa dúvidas sobre sua honestidade e ética";
                        txtHeaderDelacao.text = "Bilhete Premiado";
                        break;

                    case 8:
                    jaPagou = true;
                        txtDelação.text = "O Dalai Lama brasileiro, " + nomePoli + ",  mesmo injustiçado, segue sendo o mais honesto e lindo político da nossa nação.";
                        txtHeaderDelacao.text = "Bilhete Premiado";
                        break;

                    case 9:
                    jaPagou = true;
                        txtDelação.text = "'(...) pela Glória de Deux, não há pessoa mais honesta e Ficha Limpa que " + nomePoli + "(...)' - Mateus, 3: 21-32";
                        txtHeaderDelacao.text = "Bilhete Premiado";
                        break;
                }
            }
    }//QuemTaNaScene

}
