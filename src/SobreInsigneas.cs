/*
 * Fills a roster screen with ten portrait objects, showing those whose stored rank matches the
 * selected one. Each rank is read from a PlayerPrefs string whose key is "Cargo" plus the field's
 * name. Each public method sets the heading text and then runs two passes over the same ten
 * objects. The first pass activates every object whose string equals the rank, and the second
 * deactivates every object whose string differs. Together the passes leave each object active only
 * when its string matches, so switching views hides the portraits left from the previous rank.
 * Dilma is compared against the feminine form of each rank, and every other field against the
 * masculine form.
 */
using UnityEngine;
using UnityEngine.UI;

public class SobreInsigneas : MonoBehaviour
{
    /// <summary>
    /// Heading label. Every rank method overwrites it first, so it names the rank whose portraits
    /// are showing.
    /// </summary>
    public Text TextoCargos;

    /// <summary>
    /// Each field is paired with its own "Cargo" key. Each key holds one string, so a portrait can
    /// match at most one rank at a time.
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
    /// Shows holders of Candidato, or Candidata for Dilma. Example: with CargoLula "Candidato" and
    /// CargoCiro "Vereador", Lula ends active and Ciro ends hidden.
    /// </summary>
    public void Candidato()
    {
        TextoCargos.text = "Seus Cadidatos";

        // First pass: the comparison is exact and case-sensitive, so "candidato" or any other
        // spelling leaves the portrait untouched here.
        if(PlayerPrefs.GetString("CargoLula") == "Candidato")
        {
            Lula.gameObject.SetActive(true);
        }
        if(PlayerPrefs.GetString("CargoCiro") == "Candidato")
        {
            Ciro.gameObject.SetActive(true);
        }
        if(PlayerPrefs.GetString("CargoBolso") == "Candidato")
        {
            Bolso.gameObject.SetActive(true);
        }
        // Dilma is matched against the feminine form. A stored "Candidato" for Dilma fails this
        // test and the hide-pass test below, so Dilma ends hidden.
        if(PlayerPrefs.GetString("CargoDilma") == "Candidata")
        {
            Dilma.gameObject.SetActive(true);
        }
        if(PlayerPrefs.GetString("CargoSuplicy") == "Candidato")
        {
            Suplicy.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoEneas") == "Candidato")
        {
            Eneas.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDodorio") == "Candidato")
        {
            Dodorio.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoHaddard") == "Candidato")
        {
            Haddard.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCunha") == "Candidato")
        {
            Cunha.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDaci") == "Candidato")
        {
            Daci.gameObject.SetActive(true);
        }

        // Second pass: each test negates the first-pass test for the same key and rank. An unset
        // key matches no rank, so its portrait ends hidden.
        if (PlayerPrefs.GetString("CargoLula") != "Candidato")
        {
            Lula.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCiro") != "Candidato")
        {
            Ciro.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoBolso") != "Candidato")
        {
            Bolso.gameObject.SetActive(false);
        }
        // Must use the same feminine string as the first-pass Dilma test. If the two differ, Dilma
        // is shown and then hidden again in the same call.
        if (PlayerPrefs.GetString("CargoDilma") != "Candidata")
        {
            Dilma.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") != "Candidato")
        {
            Suplicy.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoEneas") != "Candidato")
        {
            Eneas.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDodorio") != "Candidato")
        {
            Dodorio.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoHaddard") != "Candidato")
        {
            Haddard.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCunha") != "Candidato")
        {
            Cunha.gameObject.SetActive(false);
        }
        // The last hide check; after it, the active set is exactly the candidates.
        if (PlayerPrefs.GetString("CargoDaci") != "Candidato")
        {
            Daci.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same two-pass scheme for Vereador, or Vereadora for Dilma. Example: after Candidato showed
    /// Lula, calling this while CargoLula is still "Candidato" hides Lula in the second pass.
    /// </summary>
    public void Vereador()
    {
        TextoCargos.text = "Seus Vereadores";

        // Activates each portrait whose stored rank is exactly "Vereador".
        if (PlayerPrefs.GetString("CargoLula") == "Vereador")
        {
            Lula.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCiro") == "Vereador")
        {
            Ciro.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoBolso") == "Vereador")
        {
            Bolso.gameObject.SetActive(true);
        }
        // Only Dilma is checked against "Vereadora"; a stored "Vereadora" under any other key
        // matches nothing.
        if (PlayerPrefs.GetString("CargoDilma") == "Vereadora")
        {
            Dilma.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") == "Vereador")
        {
            Suplicy.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoEneas") == "Vereador")
        {
            Eneas.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDodorio") == "Vereador")
        {
            Dodorio.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoHaddard") == "Vereador")
        {
            Haddard.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCunha") == "Vereador")
        {
            Cunha.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDaci") == "Vereador")
        {
            Daci.gameObject.SetActive(true);
        }

        // The hide pass clears portraits left active by an earlier view, not just those set in
        // this call.
        if (PlayerPrefs.GetString("CargoLula") != "Vereador")
        {
            Lula.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCiro") != "Vereador")
        {
            Ciro.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoBolso") != "Vereador")
        {
            Bolso.gameObject.SetActive(false);
        }
        // Keeps Dilma's hide test in step with the "Vereadora" test above.
        if (PlayerPrefs.GetString("CargoDilma") != "Vereadora")
        {
            Dilma.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") != "Vereador")
        {
            Suplicy.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoEneas") != "Vereador")
        {
            Eneas.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDodorio") != "Vereador")
        {
            Dodorio.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoHaddard") != "Vereador")
        {
            Haddard.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCunha") != "Vereador")
        {
            Cunha.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDaci") != "Vereador")
        {
            Daci.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same pattern for Deputado, or Deputada for Dilma. Example: CargoBolso "Deputado" and
    /// CargoDilma "Deputada" leave both active and the other eight hidden if none of them match.
    /// </summary>
    public void Deputado()
    {
        TextoCargos.text = "Seus Deputados";

        // The first pass never deactivates anything. Without the second pass, portraits from the
        // previous view would stay visible.
        if (PlayerPrefs.GetString("CargoLula") == "Deputado")
        {
            Lula.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCiro") == "Deputado")
        {
            Ciro.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoBolso") == "Deputado")
        {
            Bolso.gameObject.SetActive(true);
        }
        // Feminine form, as in every other rank method.
        if (PlayerPrefs.GetString("CargoDilma") == "Deputada")
        {
            Dilma.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") == "Deputado")
        {
            Suplicy.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoEneas") == "Deputado")
        {
            Eneas.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDodorio") == "Deputado")
        {
            Dodorio.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoHaddard") == "Deputado")
        {
            Haddard.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCunha") == "Deputado")
        {
            Cunha.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDaci") == "Deputado")
        {
            Daci.gameObject.SetActive(true);
        }

        // Second pass for Deputado, where any stored value other than the exact rank string ends
        // hidden.
        if (PlayerPrefs.GetString("CargoLula") != "Deputado")
        {
            Lula.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCiro") != "Deputado")
        {
            Ciro.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoBolso") != "Deputado")
        {
            Bolso.gameObject.SetActive(false);
        }
        // Compares against "Deputada", matching the activation test for Dilma.
        if (PlayerPrefs.GetString("CargoDilma") != "Deputada")
        {
            Dilma.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") != "Deputado")
        {
            Suplicy.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoEneas") != "Deputado")
        {
            Eneas.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDodorio") != "Deputado")
        {
            Dodorio.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoHaddard") != "Deputado")
        {
            Haddard.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCunha") != "Deputado")
        {
            Cunha.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDaci") != "Deputado")
        {
            Daci.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same pattern for Prefeito, or Prefeita for Dilma. Example: CargoEneas "Prefeito" shows
    /// Eneas; if CargoEneas later becomes "Governador", the next call here hides it.
    /// </summary>
    public void Prefeito()
    {
        TextoCargos.text = "Seus Prefeitos";

        // Activation pass for Prefeito.
        if (PlayerPrefs.GetString("CargoLula") == "Prefeito")
        {
            Lula.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCiro") == "Prefeito")
        {
            Ciro.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoBolso") == "Prefeito")
        {
            Bolso.gameObject.SetActive(true);
        }
        // Dilma's key is compared with "Prefeita", not "Prefeito".
        if (PlayerPrefs.GetString("CargoDilma") == "Prefeita")
        {
            Dilma.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") == "Prefeito")
        {
            Suplicy.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoEneas") == "Prefeito")
        {
            Eneas.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDodorio") == "Prefeito")
        {
            Dodorio.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoHaddard") == "Prefeito")
        {
            Haddard.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCunha") == "Prefeito")
        {
            Cunha.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDaci") == "Prefeito")
        {
            Daci.gameObject.SetActive(true);
        }

        // Hide pass for Prefeito; it reads each key a second time rather than reusing the
        // first-pass result.
        if (PlayerPrefs.GetString("CargoLula") != "Prefeito")
        {
            Lula.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCiro") != "Prefeito")
        {
            Ciro.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoBolso") != "Prefeito")
        {
            Bolso.gameObject.SetActive(false);
        }
        // The feminine string must match the one in the activation test.
        if (PlayerPrefs.GetString("CargoDilma") != "Prefeita")
        {
            Dilma.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") != "Prefeito")
        {
            Suplicy.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoEneas") != "Prefeito")
        {
            Eneas.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDodorio") != "Prefeito")
        {
            Dodorio.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoHaddard") != "Prefeito")
        {
            Haddard.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCunha") != "Prefeito")
        {
            Cunha.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDaci") != "Prefeito")
        {
            Daci.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same pattern for Governador, or Governadora for Dilma. Example: CargoCunha "Governador" and
    /// CargoDaci "Presidente" show Cunha and hide Daci.
    /// </summary>
    public void Governador()
    {
        TextoCargos.text = "Seus Governadores";

        // Activation pass for Governador; the test is exact equality, as in the other rank
        // methods.
        if (PlayerPrefs.GetString("CargoLula") == "Governador")
        {
            Lula.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCiro") == "Governador")
        {
            Ciro.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoBolso") == "Governador")
        {
            Bolso.gameObject.SetActive(true);
        }
        // "Governadora" applies to Dilma only.
        if (PlayerPrefs.GetString("CargoDilma") == "Governadora")
        {
            Dilma.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") == "Governador")
        {
            Suplicy.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoEneas") == "Governador")
        {
            Eneas.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDodorio") == "Governador")
        {
            Dodorio.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoHaddard") == "Governador")
        {
            Haddard.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCunha") == "Governador")
        {
            Cunha.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDaci") == "Governador")
        {
            Daci.gameObject.SetActive(true);
        }

        // The hide pass leaves only portraits whose string is exactly "Governador", or
        // "Governadora" for Dilma, active.
        if (PlayerPrefs.GetString("CargoLula") != "Governador")
        {
            Lula.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCiro") != "Governador")
        {
            Ciro.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoBolso") != "Governador")
        {
            Bolso.gameObject.SetActive(false);
        }
        // Kept in step with the feminine test above.
        if (PlayerPrefs.GetString("CargoDilma") != "Governadora")
        {
            Dilma.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") != "Governador")
        {
            Suplicy.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoEneas") != "Governador")
        {
            Eneas.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDodorio") != "Governador")
        {
            Dodorio.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoHaddard") != "Governador")
        {
            Haddard.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCunha") != "Governador")
        {
            Cunha.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDaci") != "Governador")
        {
            Daci.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same pattern for Presidente, or Presidenta for Dilma. Example: CargoHaddard "Presidente"
    /// shows Haddard, while CargoSuplicy "Prefeito" hides Suplicy.
    /// </summary>
    public void Presidente()
    {
        TextoCargos.text = "Seus Presidentes";

        // Activation pass for Presidente.
        if (PlayerPrefs.GetString("CargoLula") == "Presidente")
        {
            Lula.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCiro") == "Presidente")
        {
            Ciro.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoBolso") == "Presidente")
        {
            Bolso.gameObject.SetActive(true);
        }
        // Dilma's feminine form here is "Presidenta".
        if (PlayerPrefs.GetString("CargoDilma") == "Presidenta")
        {
            Dilma.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") == "Presidente")
        {
            Suplicy.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoEneas") == "Presidente")
        {
            Eneas.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDodorio") == "Presidente")
        {
            Dodorio.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoHaddard") == "Presidente")
        {
            Haddard.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoCunha") == "Presidente")
        {
            Cunha.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("CargoDaci") == "Presidente")
        {
            Daci.gameObject.SetActive(true);
        }

        // Hide pass for Presidente; anything not equal to the rank ends inactive.
        if (PlayerPrefs.GetString("CargoLula") != "Presidente")
        {
            Lula.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCiro") != "Presidente")
        {
            Ciro.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoBolso") != "Presidente")
        {
            Bolso.gameObject.SetActive(false);
        }
        // Uses "Presidenta", matching the activation test.
        if (PlayerPrefs.GetString("CargoDilma") != "Presidenta")
        {
            Dilma.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoSuplicy") != "Presidente")
        {
            Suplicy.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoEneas") != "Presidente")
        {
            Eneas.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoDodorio") != "Presidente")
        {
            Dodorio.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoHaddard") != "Presidente")
        {
            Haddard.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("CargoCunha") != "Presidente")
        {
            Cunha.gameObject.SetActive(false);
        }
        // The last toggle; after it, only portraits holding Presidente, or Presidenta for Dilma,
        // remain active.
        if (PlayerPrefs.GetString("CargoDaci") != "Presidente")
        {
            Daci.gameObject.SetActive(false);
        }
    }
}
