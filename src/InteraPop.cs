/*
 * Drives a screen where the player spends saved budget to improve the news coverage of whichever
 * politician PlayerPrefs marks as in the scene. Each frame, Update reloads the budget, lets
 * GanhaPop consume a pending deposit, and reloads and rounds the selected politician's popularity
 * in MostraPop. It then has QuemTaNaScene rewrite the reporter line and enables the buy button by
 * the count read from a Partido component. DepositaVerba is the purchase entry point: it takes 10
 * from the stored budget and raises depositou, which GanhaPop turns into jaPagou and a favourable
 * headline on the next frame. Apagatxt clears jaPagou so the negative headline returns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InteraPop : MonoBehaviour
{
    public GameObject verbaBtn;
    public int verba;
    public Text verba_txtUI;

    /// <summary>
    /// Politician index copied from PlayerPrefs in MostraPop; every switch here keys on it and
    /// handles only 0 to 9.
    /// </summary>
    private int dentroDaScene;
    /// <summary>
    /// Marks a purchase not yet applied; set by DepositaVerba and cleared by GanhaPop.
    /// </summary>
    public bool depositou;
    /// <summary>
    /// Marks that the favourable headline should stay; set by GanhaPop and cleared only by
    /// Apagatxt.
    /// </summary>
    public bool jaPagou;

    /// <summary>
    /// Stored popularity for the current index, rounded to a whole number by MostraPop and shown on
    /// a 0 to 100 slider.
    /// </summary>
    public float popularidade;
    public Text pop_txtUI;
    public Text info;
    public Text txtReporter;
    /// <summary>
    /// Display name chosen by QuemTaNaScene and reused by GanhaPop when it builds the favourable
    /// headline.
    /// </summary>
    string nomePoli;

    public GameObject PartidoManager;
    public GameObject msgNinguemNaScene;
    public Button compraPop;

    public Slider barraPop;

    public GameObject msgTutorial;
    public bool mostraTutorial;

    public GameObject feliz;
    public GameObject triste;

    /// <summary>
    /// Popup holding the info text; tempo hides it three seconds after each warning.
    /// </summary>
    public GameObject msg;

    /// <summary>
    /// GanhaPop does nothing here because depositou was just cleared, and MostraPop runs before
    /// QuemTaNaScene so the index is read from PlayerPrefs before the name is picked.
    /// </summary>
    void Awake()
    {
        mostraTutorial = true;
        depositou = false;
        jaPagou = false;
        feliz.gameObject.SetActive(false);
        triste.gameObject.SetActive(true);
        msg.gameObject.SetActive(false);
        GanhaPop();
        MostraPop();
        QuemTaNaScene();

    }
    // Start is called before the first frame update
    void Start()
    {
        // The budget is read only from PlayerPrefs; this component keeps no budget of its own
        // between frames.
        verba = PlayerPrefs.GetInt("Verba");
    verba_txtUI.text = verba.ToString();
        feliz.gameObject.SetActive(false);
        triste.gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        Tutorial();
        // Reloaded each frame so a change to the stored budget shows up at once.
        verba = PlayerPrefs.GetInt("Verba");
        verba_txtUI.text = verba.ToString();
        // GanhaPop runs before QuemTaNaScene, so a deposit made since the last frame is already
        // turned into jaPagou when the headline is rebuilt.
        GanhaPop();
        MostraPop();

        QuemTaNaScene();

        // Only counts 0 and 1 are handled; any other value leaves the button and message as they
        // were.
        if(PartidoManager.gameObject.GetComponent<Partido>().qtosNaScene == 0 )
        {
            compraPop.interactable = false;
            msgNinguemNaScene.gameObject.SetActive(true);
        }

        if (PartidoManager.gameObject.GetComponent<Partido>().qtosNaScene == 1)
        {
            compraPop.interactable = true;
            msgNinguemNaScene.gameObject.SetActive(false);
        }

    }

    public void FechaTutorial()
    {
        mostraTutorial = false;
    }
    public void Tutorial()
    {
        // Once FechaTutorial clears the flag, the message is hidden for good; on later levels with
        // the flag still set, neither branch runs, so the message keeps whatever state it had.
        if (PlayerPrefs.GetInt("LevelIndice") <= 1 && mostraTutorial)
        {
            msgTutorial.gameObject.SetActive(true);
        }
        if (!mostraTutorial)
        {
            msgTutorial.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Worked case: with 25 stored and popularity 60, the stored budget becomes 15 and the happy
    /// face replaces the sad one; popularity itself is not changed here.
    /// </summary>
    public void DepositaVerba()
    {
        verba = PlayerPrefs.GetInt("Verba");
        if (popularidade <= 90 && verba >= 10)
        {
            verba = PlayerPrefs.GetInt("Verba") - 10;
            PlayerPrefs.SetInt("Verba", verba);

            depositou = true;

            feliz.gameObject.SetActive(true);
            triste.gameObject.SetActive(false);
        }
        else if (verba < 10)
        {
            msg.gameObject.SetActive(true);
            info.text = "Você não tem verba suficiente";
            StartCoroutine(tempo());
        }

        // This check is independent of the chain above; because a deposit needs popularity of 90
        // or less, it only fires when no deposit was made.
        if (popularidade >= 91)
        {
            msg.gameObject.SetActive(true);
            info.text = "Você já é bastante popular";
            StartCoroutine(tempo());
        }
    }

    /// <summary>
    /// When a deposit is pending and the index is 0 to 9, swaps depositou for jaPagou and writes
    /// the favourable headline with the name from the last QuemTaNaScene call; for any other index
    /// the deposit stays pending.
    /// </summary>
    public void GanhaPop()
    {
        if (depositou)
        {
            switch (dentroDaScene)
            {
                case 0:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " tirou 2 trilhões de brasileiros da pobreza. É um feito histórico do maior político dessa nação";
                    break;
                case 1:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " imprimiu mais de 3 TRILHÕES de reais, acabando com a pobreza em 15 países da África e no Brasil";
                    break;
                case 2:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " prendeu mais de 40 milhões de estupradores. O feito lhe rendeu o nobel da paz.";
                    break;
                case 3:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + "  empoderou mais de 200 mil mulheres por todo o continente sul americano, que é o continente onde mais se cultiva milho e soja, desde a crise do petróleo na década de 1970, que foi muito prejudicial ao país.";
                    break;
                case 4:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " cantou mais de 5 mil albuns de RAP, encantando jovens da periferia da Vila Madalena, que o carregaram nos ombros.";
                    break;
                case 5:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " saiu de sua tumba para salvar a nação de todos os males";
                    break;
                case 6:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " colocou mais de quinhentos parques aos cuidados da iniciativa privada, com custo ZERO ao contribuinte.";
                    break;
                case 7:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " tocou guitarra, discutiu filosofia, modernizou a política e manteve-se como crush de 92% dos seus eleitores";
                    break;
                case 8:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " curou o câncer na política brasileira, mesmo sendo injustiçado :(";
                    break;
                case 9:
                    depositou = false;
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " subiu ao monte para preparar-se para sua batalha contra a URSAL — batalha que será vencida pela Glória de DEUX";
                    break;
            }
        }
    }

    /// <summary>
    /// The slider is set before popularidade is reloaded, so it shows the value from the previous
    /// call, one frame behind the text. Each index 0 to 9 reads its own float key; an unset key
    /// gives 0, and an index outside that range keeps the old popularity.
    /// </summary>
    public void MostraPop()
    {
        barraPop.maxValue = 100f;
        barraPop.value = popularidade;

        dentroDaScene = PlayerPrefs.GetInt("DentroDaScene");

        switch (dentroDaScene)
        {
            case 0:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeLula"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 1:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeCiro"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 2:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeBolso"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 3:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeDilma"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 4:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeSuplicy"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 5:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeEneas"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 6:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeDodorio"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 7:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeHaddard"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 8:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeCunha"));
                pop_txtUI.text = popularidade.ToString();
                break;
            case 9:
                popularidade = Mathf.Round(PlayerPrefs.GetFloat("PopularidadeDaci"));
                pop_txtUI.text = popularidade.ToString();
                break;
        }
    }

    /// <summary>
    /// Waits three seconds, then hides the popup and empties its text; each warning starts its own
    /// timer.
    /// </summary>
    IEnumerator tempo()
    {
        yield return new WaitForSeconds(3);
        msg.gameObject.SetActive(false);
        info.text = string.Empty;
    }

    /// <summary>
    /// Clearing jaPagou makes the next QuemTaNaScene restore the negative headline.
    /// </summary>
    public void Apagatxt()
    {
        feliz.gameObject.SetActive(false);
        triste.gameObject.SetActive(true);
        msg.gameObject.SetActive(false);
        info.text = string.Empty;
        jaPagou = false;
    }

    /// <summary>
    /// For indices 0 to 9, the first switch runs unless both flags are set, refreshing nomePoli and
    /// writing the negative headline. When jaPagou is set, the second switch then overwrites that
    /// line with the favourable one, so the final text depends only on jaPagou. Example: after a
    /// deposit at index 3, GanhaPop clears depositou, the first block sets the name and the default
    /// line, and the second block replaces that line.
    /// </summary>
    public void QuemTaNaScene()
    {
        if (!jaPagou || !depositou)
        {
            switch (dentroDaScene)
            {
                case 0:
                    nomePoli = "Mr. Nine";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 1:
                    nomePoli = "Ciro";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 2:
                    nomePoli = "Bolsonitro";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 3:
                    nomePoli = "Dilmãe";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 4:
                    nomePoli = "Papito";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 5:
                    nomePoli = "RIP Eneas";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 6:
                    nomePoli = "Dodorio";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 7:
                    nomePoli = "Haddard";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 8:
                    nomePoli = "Principe Suiço";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
                case 9:
                    nomePoli = "Dacioloco";
                    txtReporter.text = "Nessa semana, " + nomePoli + " matou 5000 pessoas e deixou 200 feridos.";
                    break;
            }
        }
        if (jaPagou)
        {
            switch (dentroDaScene)
            {
                case 0:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " tirou 2 trilhões de brasileiros da pobreza. É um feito histórico do maior político dessa nação";
                    break;
                case 1:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " imprimiu mais de 3 TRILHÕES de reais, acabando com a pobreza em 15 países da África e no Brasil";
                    break;
                case 2:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " prendeu mais de 40 milhões de estupradores. O feito lhe rendeu o nobel da paz.";
                    break;
                case 3:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + "  empoderou mais de 200 mil mulheres por todo o continente sul americano, que é o continente onde mais se cultiva milho e soja, desde a crise do petróleo na década de 1970, que foi muito prejudicial ao país.";
                    break;
                case 4:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " cantou mais de 5 mil albuns de RAP, encantando jovens da periferia da Vila Madalena, que o carregaram nos ombros.";
                    break;
                case 5:
                    jaPagou = true; txtReporter.text = "Nessa semana, " + nomePoli + " saiu de sua tumba para salvar a nação de todos os males";
                    break;
                case 6:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " colocou mais de quinhentos parques aos cuidados da iniciativa privada, com custo ZERO ao contribuinte.";
                    break;
                case 7:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " tocou guitarra, discutiu filosofia, modernizou a política e manteve-se como crush de 92% dos seus eleitores";
                    break;
                case 8:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " curou o câncer na política brasileira, mesmo sendo injustiçado :(";
                    break;
                case 9:
                    jaPagou = true;
                    txtReporter.text = "Nessa semana, " + nomePoli + " subiu ao monte para preparar-se para sua batalha contra a URSAL — batalha que será vencida pela Glória de DEUX";
                    break;
            }
        }
    }
}
