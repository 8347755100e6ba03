/*
 * Each frame, works out which character is in the scene from PlayerPrefs flags, shows only that
 * character's portrait, and records the character's name and level under shared keys. The election
 * check then reads those keys and picks an office from the level. If the character has not yet won
 * that office (its flag is 0), it announces the election when popularity is at least 50, or asks
 * the player to raise popularity when it is below 49. All inputs come through PlayerPrefs, set
 * elsewhere. Two private flags hold a per-instance postponement and whether the news sound has
 * played.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ConvocaEleicoes : MonoBehaviour
{
    /// <summary>
    /// Portrait objects, one per character, plus the election news panel and the raise-popularity
    /// panel. They are dereferenced without null checks, so each must be assigned in the Inspector.
    /// </summary>
    public GameObject Lula, Ciro, Bolso, Dilma, Suplicy, Eneas, Dodorio, Haddard, Cunha, Daci, jornalEleicoes, aumentePop;
    public Text tipoEleicaoTxt, qualPop, aumentePopTxt;
    public Button participeBtn;
    public AudioSource Jornal;
    /// <summary>
    /// Set once the news sound has played so the election check, which runs every frame, does not
    /// restart it. Only Start clears it, so the sound plays at most once per Start even if the
    /// office changes later.
    /// </summary>
    private bool tocouJornal;
    /// <summary>
    /// When true, keeps the news panel from being shown. It does not hide a panel that is already
    /// active, and nothing in this class sets it back to false after Start.
    /// </summary>
    private bool adiarEleicoes;
    // Start is called before the first frame update
    
    public void Start()
    {
        // Both flags start false each time the component starts, so a postponement and the
        // one-time sound last only until the next Start.
        adiarEleicoes = false;
        tocouJornal = false;
    }

    // Update is called once per frame
    public void Update()
    {
        // MostraFoto must run first because it writes Candidato and LevelIndice, which Eleicoes
        // reads in the same frame.
        MostraFoto();
        Eleicoes();
    }

    /// <summary>
    /// Public and not called within this class. It suppresses only the announcement, not the
    /// low-popularity prompt or the button that Eleicoes enables.
    /// </summary>
    public void Adiar()
    {
        adiarEleicoes = true;
    }

   /// <summary>
   /// The ten checks are independent ifs, not else-ifs. If several DentroScene flags are 1 at once,
   /// each block runs in turn, and the last one in the order Lula, Ciro, Bolso, Dilma, Suplicy,
   /// Eneas, Dodorio, Haddard, Cunha, Daci decides the portrait and the saved keys. If no flag is
   /// 1, nothing changes: the portraits keep their state and Candidato and LevelIndice keep their
   /// stored values.
   /// </summary>
   public void MostraFoto()
    {
        // GetInt returns 0 for a missing key, so a character counts as present only when its flag
        // was set to exactly 1.
        if (PlayerPrefs.GetInt("LulaDentroScene") == 1) //Se o personagem entrou na scene fica true para ele
        {
            Lula.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            // Candidato is the prefix Eleicoes uses to build per-character keys such as
            // LulaVereador. LevelIndice copies this character's saved level, so the election check
            // does not need to know which character is active.
            PlayerPrefs.SetString("Candidato", "Lula");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelLula"));
        }
        if (PlayerPrefs.GetInt("CiroDentroScene") == 1)
        {
            Ciro.gameObject.SetActive(true);
            Lula.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Ciro");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelCiro"));

        }

        if (PlayerPrefs.GetInt("BolsoDentroScene") == 1)
        {
            Bolso.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Lula.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Bolso");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelBolso"));
        }

        if (PlayerPrefs.GetInt("DilmaDentroScene") == 1)
        {
            Dilma.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Lula.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Dilma");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelDilma"));
        }

        if (PlayerPrefs.GetInt("SuplicyDentroScene") == 1)
        {
            Suplicy.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Lula.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Suplicy");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelSuplicy"));
        }

        if (PlayerPrefs.GetInt("EneasDentroScene") == 1)
        {
            Eneas.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Lula.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Eneas");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelEneas"));
        }

        if (PlayerPrefs.GetInt("DodorioDentroScene") == 1)
        {
            Dodorio.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Lula.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Dodorio");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelDodorio"));
        }

        if (PlayerPrefs.GetInt("HaddardDentroScene") == 1)
        {
            Haddard.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Lula.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Haddard");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelHaddard"));
        }

        if (PlayerPrefs.GetInt("CunhaDentroScene") == 1)
        {
            Cunha.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Lula.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Daci.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Cunha");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelCunha"));
        }

        if (PlayerPrefs.GetInt("DaciDentroScene") == 1)
        {
            Daci.gameObject.SetActive(true);
            Ciro.gameObject.SetActive(false);
            Bolso.gameObject.SetActive(false);
            Dilma.gameObject.SetActive(false);
            Suplicy.gameObject.SetActive(false);
            Eneas.gameObject.SetActive(false);
            Lula.gameObject.SetActive(false);
            Dodorio.gameObject.SetActive(false);
            Haddard.gameObject.SetActive(false);
            Cunha.gameObject.SetActive(false);
            PlayerPrefs.SetString("Candidato", "Daci");
            PlayerPrefs.SetInt("LevelIndice", PlayerPrefs.GetInt("LevelDaci"));
        }
    }

    /// <summary>
    /// Level brackets map to offices: 3–5 Vereador, 6–9 Deputado, 10–19 Prefeito, 20–29 Governador,
    /// and 30 and above Presidente. Below 3, no office applies, and because the ranges do not
    /// overlap, at most one office block runs per frame. For example, Candidato Ciro with
    /// LevelIndice 12 and CiroPrefeito unset (0) reaches the Prefeito block. With popularity 55
    /// that opens the news panel; with 40 it opens the raise-popularity panel.
    /// </summary>
    public void Eleicoes()
    {
        // This check runs at any level, even below 3 or after the office is won. Nothing here
        // turns the button off again or changes the text if popularity later drops.
        if(PlayerPrefs.GetFloat("PopularidadeNaScene") >= 50)
        {
            qualPop.text = "Sua popularidade é maior que 51%  Participe das Eleições!";
            participeBtn.interactable = true;
        }
        // The office key is the Candidato string plus the office name. A nonzero value means this
        // character already holds that office, and the whole block is skipped.
        if(PlayerPrefs.GetInt("LevelIndice") >= 3 && PlayerPrefs.GetInt("LevelIndice") < 6 && PlayerPrefs.GetInt(PlayerPrefs.GetString("Candidato") + "Vereador") == 0)
        {
            // Popularity of 50 or more opens the panel. A value from 49 up to, but not including,
            // 50 opens neither panel.
            if (PlayerPrefs.GetFloat("PopularidadeNaScene") >= 50 && adiarEleicoes == false)
            {
                jornalEleicoes.gameObject.SetActive(true);
                tipoEleicaoTxt.text = "Eleições para Vereador";

                // Keeps the every-frame call from restarting the clip. The same flag is shared by
                // all five offices.
                if(tocouJornal == false)
                {
                    Jornal.Play();
                    tocouJornal = true;
                }
            }
            // Like the news panel, this panel is only ever activated in this class. It stays
            // visible after popularity rises unless other code hides it.
            if (PlayerPrefs.GetFloat("PopularidadeNaScene") < 49)
            {
                aumentePop.gameObject.SetActive(true);
                aumentePopTxt.text = "Aumente sua Popularidade para ao menos 51% e participe das Eleições";
            }
        }
        // Same pattern as the Vereador block, for levels 6–9 and keyed by Deputado.
        if (PlayerPrefs.GetInt("LevelIndice") >= 6 && PlayerPrefs.GetInt("LevelIndice") < 10 && PlayerPrefs.GetInt(PlayerPrefs.GetString("Candidato") + "Deputado") == 0)
        {
            if (PlayerPrefs.GetFloat("PopularidadeNaScene") >= 50 && adiarEleicoes == false)
            {
                jornalEleicoes.gameObject.SetActive(true);
                tipoEleicaoTxt.text = "Eleições para Deputado";

                if (tocouJornal == false)
                {
                    Jornal.Play();
                    tocouJornal = true;
                }
            }

            if (PlayerPrefs.GetFloat("PopularidadeNaScene") < 49)
            {
                aumentePop.gameObject.SetActive(true);
                aumentePopTxt.text = "Aumente sua Popularidade para ao menos 51% e participe das Eleições";
            }
        }
        // Same pattern for levels 10–19, keyed by Prefeito.
        if (PlayerPrefs.GetInt("LevelIndice") >= 10 && PlayerPrefs.GetInt("LevelIndice") < 20 && PlayerPrefs.GetInt(PlayerPrefs.GetString("Candidato") + "Prefeito") == 0)
        {
            if (PlayerPrefs.GetFloat("PopularidadeNaScene") >= 50 && adiarEleicoes == false)
            {
                jornalEleicoes.gameObject.SetActive(true);
                tipoEleicaoTxt.text = "Eleições para Prefeito";

                if (tocouJornal == false)
                {
                    Jornal.Play();
                    tocouJornal = true;
                }
            }

            if (PlayerPrefs.GetFloat("PopularidadeNaScene") < 49)
            {
                aumentePop.gameObject.SetActive(true);
                aumentePopTxt.text = "Aumente sua Popularidade para ao menos 51% e participe das Eleições";
            }
        }
        // Same pattern for levels 20–29, keyed by Governador.
        if (PlayerPrefs.GetInt("LevelIndice") >= 20 && PlayerPrefs.GetInt("LevelIndice") < 30 && PlayerPrefs.GetInt(PlayerPrefs.GetString("Candidato") + "Governador") == 0)
        {
            if (PlayerPrefs.GetFloat("PopularidadeNaScene") >= 50 && adiarEleicoes == false)
            {
                jornalEleicoes.gameObject.SetActive(true);
                tipoEleicaoTxt.text = "Eleições para Governador";

                if (tocouJornal == false)
                {
                    Jornal.Play();
                    tocouJornal = true;
                }
            }

            if (PlayerPrefs.GetFloat("PopularidadeNaScene") < 49)
            {
                aumentePop.gameObject.SetActive(true);
                aumentePopTxt.text = "Aumente sua Popularidade para ao menos 51% e participe das Eleições";
            }
        }
        // There is no upper bound, so every level from 30 up targets the presidency.
        if (PlayerPrefs.GetInt("LevelIndice") >= 30 && PlayerPrefs.GetInt(PlayerPrefs.GetString("Candidato") + "Presidente") == 0)
        {
            if (PlayerPrefs.GetFloat("PopularidadeNaScene") >= 50 && adiarEleicoes == false)
            {
                jornalEleicoes.gameObject.SetActive(true);
                tipoEleicaoTxt.text = "Eleições para Presidente";

                if (tocouJornal == false)
                {
                    Jornal.Play();
                    tocouJornal = true;
                }
            }

            if (PlayerPrefs.GetFloat("PopularidadeNaScene") < 49)
            {
                aumentePop.gameObject.SetActive(true);
                aumentePopTxt.text = "Aumente sua Popularidade para ao menos 51% e participe das Eleições";
            }
        }

    }

}
