/*
 * Derives four battle stats for whichever character is flagged as in the scene, and stores them
 * both in PlayerPrefs and in this component's public fields. Each stat method checks the same ten
 * "<name>DentroScene" flags in a fixed order. For every flag equal to 1, it computes a base plus a
 * per-level bonus from "Level<name>", writes the result under a per-character key, and reads it
 * back into the field. The checks are not exclusive, so when several flags are set, the last one
 * in the order decides the field's value. The whole set is recomputed on Awake and again on every
 * frame.
 */
using UnityEngine;

public class StatusBatalha : MonoBehaviour
{
    /// <summary>
    /// Each of these fields holds the stat of the last flagged character in check order. If no flag
    /// is 1, the field is left as it was: zero or whatever the Inspector set.
    /// </summary>
    public float autoridade;
    public float apoioMidia;
    public float retorica;
    /// <summary>
    /// Kept as an int because the Confianca stat is stored with PlayerPrefs.SetInt/GetInt, unlike
    /// the three float stats.
    /// </summary>
    public int confianca;

    /// <summary>
    /// Computes the stats before Start and before the first frame, so other scripts can read the
    /// fields early.
    /// </summary>
    public void Awake()
    {
        StatusBatalhaPersonagens();
    }

    /// <summary>
    /// Recomputes every frame, so a level or scene-flag change in PlayerPrefs reaches the fields on
    /// the next frame. It also rewrites the stored stat keys each frame.
    /// </summary>
    public void Update()
    {
        StatusBatalhaPersonagens();
    }

    /// <summary>
    /// Each of the four calls reads only PlayerPrefs and writes one field plus its own keys, so
    /// their order does not change the results.
    /// </summary>
    public void StatusBatalhaPersonagens()
    {
        AutoridadePersonagens();
        ApoioDaMidia();
        Retorica();
        Confianca();
    }

    /// <summary>
    /// Autoridade is a base of 200 or 150 plus 10 per level. For example, level 3 on a 200-base
    /// character gives 200 + 3 * 10 = 230.
    /// </summary>
    public void AutoridadePersonagens()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset flag counts as "not in
        // scene". A missing level key counts as level 0, which yields just the base.
        if (PlayerPrefs.GetInt("LulaDentroScene") == 1)
        {
            // The int expression is stored as a float and then read straight back, so the field
            // always matches the persisted value.
            PlayerPrefs.SetFloat("AutoridadeLula", 200 + (PlayerPrefs.GetInt("LevelLula")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeLula");
        }

        if (PlayerPrefs.GetInt("CiroDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("AutoridadeCiro", 200 + (PlayerPrefs.GetInt("LevelCiro")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeCiro");
        }

        if (PlayerPrefs.GetInt("BolsoDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("AutoridadeBolso", 200 + (PlayerPrefs.GetInt("LevelBolso")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeBolso");
        }

        if (PlayerPrefs.GetInt("DilmaDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("AutoridadeDilma", 200 + (PlayerPrefs.GetInt("LevelDilma")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeDilma");
        }

        if (PlayerPrefs.GetInt("SuplicyDentroScene") == 1)
        {
            // This character and the next two use a base of 150 instead of 200. Level 2 gives 150
            // + 20 = 170.
            PlayerPrefs.SetFloat("AutoridadeSuplicy", 150 + (PlayerPrefs.GetInt("LevelSuplicy")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeSuplicy");
        }

        if (PlayerPrefs.GetInt("EneasDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("AutoridadeEneas", 200 + (PlayerPrefs.GetInt("LevelEneas")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeEneas");
        }

        if (PlayerPrefs.GetInt("DodorioDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("AutoridadeDodorio", 150 + (PlayerPrefs.GetInt("LevelDodorio")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeDodorio");
        }

        if (PlayerPrefs.GetInt("HaddardDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("AutoridadeHaddard", 150 + (PlayerPrefs.GetInt("LevelHaddard")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeHaddard");
        }

        if (PlayerPrefs.GetInt("CunhaDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("AutoridadeCunha", 200 + (PlayerPrefs.GetInt("LevelCunha")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeCunha");
        }

        if (PlayerPrefs.GetInt("DaciDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("AutoridadeDaci", 200 + (PlayerPrefs.GetInt("LevelDaci")) * 10);
            autoridade = PlayerPrefs.GetFloat("AutoridadeDaci");
        }
    }

    /// <summary>
    /// Media support is a base of 10, 20, or 3 plus 2 per level. It follows the same flag order and
    /// last-match-wins rule as the authority stat.
    /// </summary>
    public void ApoioDaMidia()
    {
        if (PlayerPrefs.GetInt("LulaDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("ApoioMidiaLula", 10 + (PlayerPrefs.GetInt("LevelLula")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaLula");
        }

        if (PlayerPrefs.GetInt("CiroDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("ApoioMidiaCiro", 10 + (PlayerPrefs.GetInt("LevelCiro")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaCiro");
        }

        if (PlayerPrefs.GetInt("BolsoDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("ApoioMidiaBolso", 10 + (PlayerPrefs.GetInt("LevelBolso")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaBolso");
        }

        if (PlayerPrefs.GetInt("DilmaDentroScene") == 1)
        {
            // This is the only base of 3 in this stat. At level 5 it gives 3 + 5 * 2 = 13.
            PlayerPrefs.SetFloat("ApoioMidiaDilma", 3 + (PlayerPrefs.GetInt("LevelDilma")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaDilma");
        }

        if (PlayerPrefs.GetInt("SuplicyDentroScene") == 1)
        {
            // From here to the end of the method the base is 20, so level 4 gives 20 + 8 = 28.
            PlayerPrefs.SetFloat("ApoioMidiaSuplicy", 20 + (PlayerPrefs.GetInt("LevelSuplicy")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaSuplicy");
        }

        if (PlayerPrefs.GetInt("EneasDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("ApoioMidiaEneas", 10 + (PlayerPrefs.GetInt("LevelEneas")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaEneas");
        }

        if (PlayerPrefs.GetInt("DodorioDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("ApoioMidiaDodorio", 20 + (PlayerPrefs.GetInt("LevelDodorio")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaDodorio");
        }

        if (PlayerPrefs.GetInt("HaddardDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("ApoioMidiaHaddard", 20 + (PlayerPrefs.GetInt("LevelHaddard")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaHaddard");
        }

        if (PlayerPrefs.GetInt("CunhaDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("ApoioMidiaCunha", 20 + (PlayerPrefs.GetInt("LevelCunha")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaCunha");
        }

        if (PlayerPrefs.GetInt("DaciDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("ApoioMidiaDaci", 20 + (PlayerPrefs.GetInt("LevelDaci")) * 2);
            apoioMidia = PlayerPrefs.GetFloat("ApoioMidiaDaci");
        }
    }
    /// <summary>
    /// Rhetoric is a base of 15 or 10 plus 2 per level. The first two checks and the fourth and
    /// fifth use 15; the rest use 10.
    /// </summary>
    public void Retorica()
    {
        if (PlayerPrefs.GetInt("LulaDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaLula", 15 + (PlayerPrefs.GetInt("LevelLula")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaLula");
        }

        if (PlayerPrefs.GetInt("CiroDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaCiro", 15 + (PlayerPrefs.GetInt("LevelCiro")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaCiro");
        }

        if (PlayerPrefs.GetInt("BolsoDentroScene") == 1)
        {
            // This character uses the lower base of 10, so level 1 gives 10 + 2 = 12.
            PlayerPrefs.SetFloat("RetoricaBolso", 10 + (PlayerPrefs.GetInt("LevelBolso")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaBolso");
        }

        if (PlayerPrefs.GetInt("DilmaDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaDilma", 15 + (PlayerPrefs.GetInt("LevelDilma")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaDilma");
        }

        if (PlayerPrefs.GetInt("SuplicyDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaSuplicy", 15 + (PlayerPrefs.GetInt("LevelSuplicy")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaSuplicy");
        }

        if (PlayerPrefs.GetInt("EneasDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaEneas", 10 + (PlayerPrefs.GetInt("LevelEneas")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaEneas");
        }

        if (PlayerPrefs.GetInt("DodorioDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaDodorio", 10 + (PlayerPrefs.GetInt("LevelDodorio")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaDodorio");
        }

        if (PlayerPrefs.GetInt("HaddardDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaHaddard", 10 + (PlayerPrefs.GetInt("LevelHaddard")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaHaddard");
        }

        if (PlayerPrefs.GetInt("CunhaDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaCunha", 10 + (PlayerPrefs.GetInt("LevelCunha")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaCunha");
        }

        if (PlayerPrefs.GetInt("DaciDentroScene") == 1)
        {
            PlayerPrefs.SetFloat("RetoricaDaci", 10 + (PlayerPrefs.GetInt("LevelDaci")) * 2);
            retorica = PlayerPrefs.GetFloat("RetoricaDaci");
        }
    }

    /// <summary>
    /// Trust is stored and read as an int and is a base of 15 or 20 plus 2 per level. Level 6 on a
    /// 20-base character gives 32.
    /// </summary>
    public void Confianca()
    {
        if (PlayerPrefs.GetInt("LulaDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaLula", 15 + (PlayerPrefs.GetInt("LevelLula")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaLula");
        }

        if (PlayerPrefs.GetInt("CiroDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaCiro", 15 + (PlayerPrefs.GetInt("LevelCiro")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaCiro");
        }

        if (PlayerPrefs.GetInt("BolsoDentroScene") == 1)
        {
            // The base of 20 here and from the sixth check onward differs from the 15 used by the
            // neighbouring checks.
            PlayerPrefs.SetInt("ConfiancaBolso", 20 + (PlayerPrefs.GetInt("LevelBolso")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaBolso");
        }

        if (PlayerPrefs.GetInt("DilmaDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaDilma", 15 + (PlayerPrefs.GetInt("LevelDilma")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaDilma");
        }

        if (PlayerPrefs.GetInt("SuplicyDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaSuplicy", 15 + (PlayerPrefs.GetInt("LevelSuplicy")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaSuplicy");
        }

        if (PlayerPrefs.GetInt("EneasDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaEneas", 20 + (PlayerPrefs.GetInt("LevelEneas")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaEneas");
        }

        if (PlayerPrefs.GetInt("DodorioDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaDodorio", 20 + (PlayerPrefs.GetInt("LevelDodorio")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaDodorio");
        }

        if (PlayerPrefs.GetInt("HaddardDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaHaddard", 20 + (PlayerPrefs.GetInt("LevelHaddard")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaHaddard");
        }

        if (PlayerPrefs.GetInt("CunhaDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaCunha", 20 + (PlayerPrefs.GetInt("LevelCunha")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaCunha");
        }

        // This is the last check in every stat method, so when this flag is 1 its values override
        // any earlier match.
        if (PlayerPrefs.GetInt("DaciDentroScene") == 1)
        {
            PlayerPrefs.SetInt("ConfiancaDaci", 20 + (PlayerPrefs.GetInt("LevelDaci")) * 2);
            confianca = PlayerPrefs.GetInt("ConfiancaDaci");
        }
    }
}
