/*
 * Fills one shared profile panel for whichever of ten characters a caller picks. Each Info method
 * activates that character's GameObject and deactivates the other nine. It then writes a
 * hard-coded name, bio and type, and reads level, role and four numeric stats from PlayerPrefs
 * keys built from a stat prefix and a per-character suffix, such as LevelLula or RetoricaCiro. The
 * methods share only the Text and GameObject fields, so whichever ran last decides what the panel
 * shows. Keys that were never saved read back as 0 or an empty string.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Nothing here runs on its own; the panel keeps its scene text until an Info method is called.
/// </summary>
public class InfoPolitico : MonoBehaviour
{
    /// <summary>
    /// These output labels are shared by all methods, and each Info method writes all nine, so no
    /// text from the previous character survives.
    /// </summary>
    public Text nome, bio, tipo, level, cargo, autoridade, apoioMidia, retorica, confianca;
    /// <summary>
    /// All ten must be assigned, because every Info method touches each of them; adding a character
    /// means a new field plus a SetActive(false) line in every existing method.
    /// </summary>
    public GameObject lula, ciro, bolso, dilma, suplicy, eneas, dodorio, haddard, cunha, daci;

    /// <summary>
    /// Switching the chosen object on first is harmless, since it is not in the list switched off
    /// below, leaving lula as the only active one.
    /// </summary>
    public void InfoLula(){
        lula.gameObject.SetActive(true);
        ciro.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        // Name, bio and type are fixed literals, not saved data.
        nome.text = "Mr. Nine";
        bio.text = "Comandante do Exército da Mortadela, tem triplex e é palestrante profissional. ";
        // Level and trust are read as integers and the other three stats as floats; for example, a
        // saved LevelLula of 3 shows "3", and an unset AutoridadeLula shows "0".
        level.text = PlayerPrefs.GetInt("LevelLula").ToString();
        tipo.text = "Conservador de Esquerda";
        // An unsaved role key returns an empty string, leaving the role label blank.
        cargo.text = PlayerPrefs.GetString("CargoLula");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeLula").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaLula").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaLula").ToString();
        // Trust closes the pattern; the nine label writes happen in this same order in every
        // method.
        confianca.text = PlayerPrefs.GetInt("ConfiancaLula").ToString();
    }

     /// <summary>
     /// Mirrors InfoLula with ciro as the active object and keys suffixed Ciro, such as LevelCiro
     /// and CargoCiro.
     /// </summary>
     public void InfoCiro(){
        ciro.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        // The displayed name is independent of the key suffix, so changing it leaves saved data
        // untouched.
        nome.text = "Coroné";
        bio.text = "Coronel, herdeiro e formado em Rarvade. Dono do SPC, gosta de imprimir dinheiro.";
        // Level comes from LevelCiro; a stored 0 looks the same as an unsaved key.
        level.text = PlayerPrefs.GetInt("LevelCiro").ToString();
        tipo.text = "Conservador de Esquerda";
        cargo.text = PlayerPrefs.GetString("CargoCiro");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeCiro").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaCiro").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaCiro").ToString();
        confianca.text = PlayerPrefs.GetInt("ConfiancaCiro").ToString();
    }

    /// <summary>
    /// Reads keys suffixed Bolso, matching the field name rather than the displayed name.
    /// </summary>
    public void InfoBolso(){
        bolso.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        ciro.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        nome.text = "Bolsonitro";
        bio.text = "Comandante do exército de minions, gosta de nióbio e de comer gente.";
        level.text = PlayerPrefs.GetInt("LevelBolso").ToString();
        // Across the ten methods tipo takes four values, pairing Conservador or Liberal with
        // Esquerda or Direita.
        tipo.text = "Conservador de Direita";
        cargo.text = PlayerPrefs.GetString("CargoBolso");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeBolso").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaBolso").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaBolso").ToString();
        confianca.text = PlayerPrefs.GetInt("ConfiancaBolso").ToString();
    }

    /// <summary>
    /// Same sequence for dilma, reading Dilma-suffixed keys.
    /// </summary>
    public void InfoDilma(){
        dilma.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        ciro.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        nome.text = "Dilmae";
        // The bio joins two literals with one space between them.
        bio.text = "Extremamente articulada em vários assuntos mesmo que não pareça saber o assunto por ser complexo e exigir atenção nacional das pessoas desse país, e o que é atenção? se não a vontade de..."+ " "+ "Engenheira eólica nas horas vagas";
        level.text = PlayerPrefs.GetInt("LevelDilma").ToString();
        tipo.text = "Conservador de Esquerda";
        cargo.text = PlayerPrefs.GetString("CargoDilma");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeDilma").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaDilma").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaDilma").ToString();
        confianca.text = PlayerPrefs.GetInt("ConfiancaDilma").ToString();
    }

    /// <summary>
    /// Activates suplicy and reads the Suplicy keys, writing the labels in the same order as the
    /// other methods.
    /// </summary>
    public void InfoSuplicy(){
        suplicy.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        ciro.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        nome.text = "Papito";
        bio.text = "Sempre pertinente, só fala quando realmente necessário. Cantor e rapper profissional. ";
        level.text = PlayerPrefs.GetInt("LevelSuplicy").ToString();
        // Suplicy and Haddard are the two characters labelled Liberal de Esquerda.
        tipo.text = "Liberal de Esquerda";
        cargo.text = PlayerPrefs.GetString("CargoSuplicy");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeSuplicy").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaSuplicy").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaSuplicy").ToString();
        confianca.text = PlayerPrefs.GetInt("ConfiancaSuplicy").ToString();
    }

    /// <summary>
    /// Uses Eneas-suffixed keys; as elsewhere, unset numeric stats display as 0.
    /// </summary>
    public void InfoEneas(){
        eneas.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        ciro.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        nome.text = "Nenéas";
        bio.text = "Além de médico, físico, matemático, professor e escritor, também é careca, barbudo e falecido. ";
        level.text = PlayerPrefs.GetInt("LevelEneas").ToString();
        // Eneas shares this type with Bolso and Daci.
        tipo.text = "Conservador de Direita";
        cargo.text = PlayerPrefs.GetString("CargoEneas");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeEneas").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaEneas").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaEneas").ToString();
        confianca.text = PlayerPrefs.GetInt("ConfiancaEneas").ToString();
    }

    /// <summary>
    /// Activates dodorio and reads keys such as ConfiancaDodorio for the trust label.
    /// </summary>
    public void InfoDodorio(){
        dodorio.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        ciro.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        nome.text = "Dodório";
        bio.text = "Não se condidera político, e sim, gestor. Pronto para acelerar seu mandato — e sem custo ao contribuinte";
        level.text = PlayerPrefs.GetInt("LevelDodorio").ToString();
        tipo.text = "Liberal de Direita";
        cargo.text = PlayerPrefs.GetString("CargoDodorio");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeDodorio").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaDodorio").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaDodorio").ToString();
        confianca.text = PlayerPrefs.GetInt("ConfiancaDodorio").ToString();
    }

    /// <summary>
    /// Saved data must use the suffix spelled exactly as Haddard for these reads to find it.
    /// </summary>
    public void InfoHaddard(){
        haddard.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        ciro.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        // The name text equals the key suffix here, but the reads below rely on the literal key
        // strings, not on this label.
        nome.text = "Haddard";
        bio.text = "Sempre cuidando das periferias, de Vila Madalena até Pinheiros. Enquanto você lê isso, duas ciclovias foram instaladas no seu coração.";
        level.text = PlayerPrefs.GetInt("LevelHaddard").ToString();
        tipo.text = "Liberal de Esquerda";
        cargo.text = PlayerPrefs.GetString("CargoHaddard");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeHaddard").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaHaddard").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaHaddard").ToString();
        confianca.text = PlayerPrefs.GetInt("ConfiancaHaddard").ToString();
    }

    /// <summary>
    /// Same layout, filled from the "Cunha" keys.
    /// </summary>
    public void InfoCunha(){
        // cunha is switched on, and daci is among the nine switched off.
        cunha.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        ciro.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        daci.gameObject.SetActive(false);
        nome.text = "Prícipe Suiço";
        bio.text = "Muitos acreditam que ele seja um injustiçado. Baterista e cristão: que Deus tenha misericórdia dessa nação";
        level.text = PlayerPrefs.GetInt("LevelCunha").ToString();
        // Shares its type label with InfoDodorio.
        tipo.text = "Liberal de Direita";
        cargo.text = PlayerPrefs.GetString("CargoCunha");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeCunha").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaCunha").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaCunha").ToString();
        // ConfiancaCunha is read as an integer, like every other trust key.
        confianca.text = PlayerPrefs.GetInt("ConfiancaCunha").ToString();
    }

    /// <summary>
    /// Same layout, filled from the "Daci" keys.
    /// </summary>
    public void InfoDaci(){
        // daci is switched on and the other nine, including cunha, are switched off.
        daci.gameObject.SetActive(true);
        lula.gameObject.SetActive(false);
        ciro.gameObject.SetActive(false);
        bolso.gameObject.SetActive(false);
        dilma.gameObject.SetActive(false);
        suplicy.gameObject.SetActive(false);
        eneas.gameObject.SetActive(false);
        dodorio.gameObject.SetActive(false);
        haddard.gameObject.SetActive(false);
        cunha.gameObject.SetActive(false);
        // The stats below come from Daci keys, for example RetoricaDaci for the rhetoric label.
        nome.text = "Dacioloco";
        bio.text = "Não é preciso subir ao monte para entender, que pela Glória de Deux, Dacioloco é o guerreiro necessário para combater a URSAL";
        level.text = PlayerPrefs.GetInt("LevelDaci").ToString();
        tipo.text = "Conservador de Direita";
        cargo.text = PlayerPrefs.GetString("CargoDaci");
        autoridade.text = PlayerPrefs.GetFloat("AutoridadeDaci").ToString();
        apoioMidia.text = PlayerPrefs.GetFloat("ApoioMidiaDaci").ToString();
        retorica.text = PlayerPrefs.GetFloat("RetoricaDaci").ToString();
        // This is the last label written; after this call the panel is fully populated for daci.
        confianca.text = PlayerPrefs.GetInt("ConfiancaDaci").ToString();
    }
}
