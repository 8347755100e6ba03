/*
 * Shows an impeachment newspaper and the portrait of the active candidate, rechecking PlayerPrefs
 * in Start and then every frame. ConvocaImpeachment reveals the newspaper when stored popularity
 * is 20 or less and the level index is above 4, playing its sound at most once, and hides it when
 * popularity is 20 or more. MostraFoto shows the portrait whose DentroScene key is 1, hides the
 * other nine, and stores that name under Candidato.
 */
using UnityEngine;

public class Impeachment : MonoBehaviour
{
    /// <summary>
    /// Every matching block in MostraFoto touches all ten of these objects, so each one must be
    /// assigned for any block to finish.
    /// </summary>
    public GameObject Lula;
    public GameObject Ciro;
    public GameObject Bolso;
    public GameObject Dilma;
    public GameObject Suplicy;

    public GameObject Eneas;
    public GameObject Dodorio;
    public GameObject Haddard;
    public GameObject Cunha;

    public GameObject Daci;

	/// <summary>
	/// Shown and hidden by ConvocaImpeachment; jornalSound plays the first time the impeachment
	/// condition holds.
	/// </summary>
	public GameObject jornalImpeachment;
	public AudioSource jornalSound;

    /// <summary>
    /// Set after the first play and cleared only in Start, so the sound plays at most once while
    /// this component lives, even if the newspaper is hidden and shown again.
    /// </summary>
    private bool tocouJornal;

    void Start()
    {
		// Cleared before the first check, so a newspaper sound played during Start counts as the
		// one play.
		tocouJornal = false;

        ConvocaImpeachment();
        MostraFoto();
    }


    /// <summary>
    /// Rechecking every frame means changes that other screens make to popularity, the level or the
    /// DentroScene keys take effect on the next frame.
    /// </summary>
    void Update()
    {
        ConvocaImpeachment();
        MostraFoto();
    }

    public void ConvocaImpeachment()
    {
		// Both conditions must hold: popularity 15 at level 5 shows the newspaper, while
		// popularity 15 at level 3 does not.
		if(PlayerPrefs.GetFloat("PopularidadeNaScene") <= 20f && PlayerPrefs.GetInt("LevelIndice") > 4)
		{
			jornalImpeachment.gameObject.SetActive(true);

			if(tocouJornal == false)
			{
				jornalSound.Play();
				tocouJornal = true;
			}
				
		}

		// At exactly 20 both checks pass, and this one runs last, so the newspaper ends hidden.
		// Below 20 at level index 4 or lower, neither branch runs and the newspaper keeps its
		// current state.
		if(PlayerPrefs.GetFloat("PopularidadeNaScene") >= 20f)
		{
			jornalImpeachment.gameObject.SetActive(false);
		}
		
    }

    /// <summary>
    /// The ten keys are checked in turn, and each match shows its portrait and hides the rest, so
    /// when several keys are 1 the last match wins. For example, with CiroDentroScene and
    /// DaciDentroScene both at 1, Daci is shown and Candidato ends as "Daci". If no key is 1,
    /// nothing changes.
    /// </summary>
    public void MostraFoto()
    {
        if (PlayerPrefs.GetInt("LulaDentroScene") == 1)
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

            // Rewritten every frame while this key stays 1.
            PlayerPrefs.SetString("Candidato", "Lula");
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
        }
    }
}
