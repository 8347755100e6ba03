/*
 * Turns each character's level into a rank name, a cap on influence and one visible insignia, and
 * saves the rank to PlayerPrefs. Each frame, Update calls Insignias and then CargosPersonagens.
 * That method runs one block for each character whose in-scene flag is 1. The Lula block takes its
 * flag from the Partido component on PartidoManager and its level from the Influencia component.
 * The other nine blocks take their flags, levels and unlock values from PlayerPrefs keys. All
 * blocks write the same fields cargo, maxInflu and indiceCargoPersonagem, so when several run in
 * one call, the last one decides their values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The component must sit on a GameObject that also has an Influencia component, and every
/// GameObject field plus cargo_txtUI must be assigned in the Inspector. GetComponent returns null
/// when the component is missing, and a null field or component throws NullReferenceException on
/// the first frame.
/// </summary>
public class Cargos : MonoBehaviour
{

    /// <summary>
    /// Set to 0 for the Lula block, up to 9 for the Daci block, in block order. When several
    /// in-scene flags are 1, it ends the call holding the index of the last block that ran.
    /// </summary>
    int indiceCargoPersonagem;
    /// <summary>
    /// Holds the rank text of the last block that changed it. Blocks update it only in the
    /// candidate band or when the rank for the current band is unlocked. Otherwise it keeps its
    /// previous value, which may belong to another character.
    /// </summary>
    public string cargo;
    /// <summary>
    /// Shows cargo. Each block copies cargo into it before that block picks a new rank, so a change
    /// reaches the label one call later.
    /// </summary>
    public Text cargo_txtUI;
    /// <summary>
    /// Set per level band in every block: below 3 gives 70, 3 to 5 gives 100, 6 to 9 gives 120, 10
    /// to 19 gives 150, 20 to 29 gives 180, and 30 or more gives 200. For example, level 12 sets
    /// 150 whether or not the Prefeito rank is unlocked.
    /// </summary>
    public int maxInflu;

    public int maxInfluLula;

    /// <summary>
    /// The six rank insignias. CandidatoTrue through PresidenteTrue each leave exactly one of them
    /// active, and Insignias enforces the same rule when more than one is active.
    /// </summary>
    public GameObject Candidato;
    public GameObject Vereador;
    public GameObject Deputado;
    public GameObject Prefeito;
    public GameObject Governador;
    public GameObject Presidente;

    /// <summary>
    /// Must carry a Partido component. Only the Lula block reads it, through LulaDentroScene, and
    /// it is looked up again on every call.
    /// </summary>
    public GameObject PartidoManager;

    /// <summary>
    /// cargoLula is kept equal to the value the Lula block writes under the "CargoLula" key.
    /// </summary>
    public string cargoLula, cargoCiro, cargoBolso, cargoDilma, cargoSuplicy, cargoEneas, cargoDodorio, cargoHaddard, cargoCunha, cargoDaci;

    // Start is called before the first frame update
    void Start()
    {
        // Runs once before the first Update, so cargo, the PlayerPrefs rank keys and the insignias
        // are set before the first frame is drawn.
        CargosPersonagens();
        Insignias();

        // Written after CargosPersonagens, so it replaces whatever cap that call computed. Until
        // the first Update recomputes it, maxInflu is 70 even for a high-level character.
        maxInflu = 70;
    }

    // Update is called once per frame
    void Update()
    {
        // Insignias runs before the rank blocks, so at most one insignia is active when the blocks
        // begin. The blocks then switch to the correct insignia through the XTrue methods.
        Insignias();

        // Called every frame, so the PlayerPrefs writes below also happen every frame for each
        // character that is in the scene.
        CargosPersonagens();
    }

    /// <summary>
    /// Runs ten independent if-blocks, one per character, rather than an if/else chain. Inside a
    /// block the level bands cannot overlap and together cover every integer, so exactly one band
    /// runs. The candidate band always applies its rank. Each higher band sets maxInflu
    /// unconditionally but changes cargo, the rank key and the insignia only when that character's
    /// unlock key for the rank is 1.
    /// </summary>
    public void CargosPersonagens()
    {
        // Unlike the other blocks, this gate is a field on the Partido component, not a
        // PlayerPrefs key.
        if (PartidoManager.GetComponent<Partido>().LulaDentroScene == 1)
        {
            // Clears any extra active insignia before this block chooses its own. The call repeats
            // at the start of every block.
            Insignias();

            // Marks this block as the last one run, so later blocks in the same call overwrite it.
            indiceCargoPersonagem = 0;
            // Shows cargo as it stood when this block began, so a rank chosen below appears on the
            // next call.
            cargo_txtUI.text = cargo;

            // The level comes from the Influencia component here, not from PlayerPrefs. Below 3
            // the rank is set with no unlock check, so a low-level character is always Candidato.
            if (this.gameObject.GetComponent<Influencia>().levelLula < 3)
            {
                // This block writes only the rank key and cargoLula. It never sets the PassouCargo
                // keys that the other nine blocks write.
                PlayerPrefs.SetString("CargoLula", "Candidato");
                cargoLula = "Candidato";
                cargo = cargoLula;
                maxInflu = 70;
                CandidatoTrue();

            }
            // Levels 3 to 5. maxInflu rises to 100 even if Vereador is locked. In that case cargo
            // and the insignia keep whatever they were before, for example Candidato left from an
            // earlier call.
            if (this.gameObject.GetComponent<Influencia>().levelLula >= 3 && this.gameObject.GetComponent<Influencia>().levelLula < 6)
            {
                maxInflu = 100;

                // An unlock key that is missing reads as 0 through PlayerPrefs.GetInt, so the rank
                // stays locked until something stores 1 under this key.
                if (PlayerPrefs.GetInt("LulaVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoLula", "Vereador");
                    cargoLula = "Vereador";
                    cargo = cargoLula;

                    VereadorTrue();
                }

            }
            // Levels 6 to 9. For example, levelLula 7 with LulaDeputado at 1 gives maxInflu 120,
            // cargo "Deputado" and the Deputado insignia.
            if (this.gameObject.GetComponent<Influencia>().levelLula >= 6 && this.gameObject.GetComponent<Influencia>().levelLula < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("LulaDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoLula", "Deputado");
                    cargoLula = "Deputado";
                    cargo = cargoLula;

                    DeputadoTrue();
                }

            }
            // Levels 10 to 19 set a cap of 150 and need LulaPrefeito to be 1 before the rank
            // changes.
            if (this.gameObject.GetComponent<Influencia>().levelLula >= 10 && this.gameObject.GetComponent<Influencia>().levelLula < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("LulaPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoLula", "Prefeito");
                    cargoLula = "Prefeito";
                    cargo = cargoLula;

                    PrefeitoTrue();
                }

            }
            // Levels 20 to 29 set a cap of 180 and need LulaGovernador to be 1 before the rank
            // changes.
            if (this.gameObject.GetComponent<Influencia>().levelLula >= 20 && this.gameObject.GetComponent<Influencia>().levelLula < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("LulaGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoLula", "Governador");
                    cargoLula = "Governador";
                    cargo = cargoLula;

                    GovernadorTrue();
                }

            }
            // No upper bound, so every level of 30 or more lands here with a cap of 200.
            if (this.gameObject.GetComponent<Influencia>().levelLula >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("LulaPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoLula", "Presidente");
                    cargoLula = "Presidente";
                    cargo = cargoLula;

                    PresidenteTrue();
                }
            }
        }

        // Ciro -------------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("CiroDentroScene") == 1)
        {
            // From this block on, each character's presence comes from a "<Name>DentroScene"
            // PlayerPrefs key. A missing key reads as 0, so the block is skipped.
            Insignias();

            // Overwrites the index the Lula block may have set earlier in the same call.
            indiceCargoPersonagem = 1;
            // Writes the label before the rank is picked, so it may still show another character's
            // rank left over from an earlier block.
            cargo_txtUI.text = cargo;

            // The level is read from the "LevelCiro" key. If the key is missing it reads 0 and
            // lands in this candidate band.
            if (PlayerPrefs.GetInt("LevelCiro") < 3)
            {
                PlayerPrefs.SetString("CargoCiro", "Candidato");
                // Reading back the key just written gives the same literal, so cargo becomes
                // "Candidato".
                cargo = PlayerPrefs.GetString("CargoCiro");
                maxInflu = 70;
                CandidatoTrue();
            }
            // Levels 3 to 5 raise the cap to 100 even when CiroVereador is not 1.
            if (PlayerPrefs.GetInt("LevelCiro") >= 3 && PlayerPrefs.GetInt("LevelCiro") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("CiroVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoCiro", "Vereador");
                    cargo = PlayerPrefs.GetString("CargoCiro");
                    // Set to 1 on every call while this rank applies. Nothing in this class sets
                    // it back to 0.
                    PlayerPrefs.SetInt("PassouCargoCiro", 1);
                    // A key shared by the nine PlayerPrefs blocks. Any of them reaching an
                    // unlocked rank sets it to 1, and nothing in this class clears it.
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            // Levels 6 to 9, with a cap of 120.
            if (PlayerPrefs.GetInt("LevelCiro") >= 6 && PlayerPrefs.GetInt("LevelCiro") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("CiroDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoCiro", "Deputado");
                    cargo = PlayerPrefs.GetString("CargoCiro");
                    PlayerPrefs.SetInt("PassouCargoCiro", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            // Levels 10 to 19, with a cap of 150.
            if (PlayerPrefs.GetInt("LevelCiro") >= 10 && PlayerPrefs.GetInt("LevelCiro") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("CiroPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoCiro", "Prefeito");
                    cargo = PlayerPrefs.GetString("CargoCiro");
                    PlayerPrefs.SetInt("PassouCargoCiro", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            // Levels 20 to 29, with a cap of 180.
            if (PlayerPrefs.GetInt("LevelCiro") >= 20 && PlayerPrefs.GetInt("LevelCiro") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("CiroGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoCiro", "Governador");
                    cargo = PlayerPrefs.GetString("CargoCiro");
                    PlayerPrefs.SetInt("PassouCargoCiro", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Any level of 30 or more, with a cap of 200.
            if (PlayerPrefs.GetInt("LevelCiro") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("CiroPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoCiro", "Presidente");
                    cargo = PlayerPrefs.GetString("CargoCiro");
                    PlayerPrefs.SetInt("PassouCargoCiro", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }

        // Bolso ----------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("BolsoDentroScene") == 1)
        {
            // Same structure as the previous block, with keys prefixed "Bolso". If the earlier
            // blocks also ran in this call, their cargo, maxInflu and index are overwritten here.
            Insignias();

            // Index 2, for the third block in order.
            indiceCargoPersonagem = 2;
            cargo_txtUI.text = cargo;

            // A missing "LevelBolso" key reads 0, which gives Candidato and a cap of 70.
            if (PlayerPrefs.GetInt("LevelBolso") < 3)
            {
                PlayerPrefs.SetString("CargoBolso", "Candidato");
                cargo = PlayerPrefs.GetString("CargoBolso");
                maxInflu = 70;

                CandidatoTrue();
            }
            // Levels 3 to 5, with a cap of 100. Without BolsoVereador at 1, the rank and insignia
            // stay as they were.
            if (PlayerPrefs.GetInt("LevelBolso") >= 3 && PlayerPrefs.GetInt("LevelBolso") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("BolsoVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoBolso", "Vereador");
                    cargo = PlayerPrefs.GetString("CargoBolso");
                    PlayerPrefs.SetInt("PassouCargoBolso", 1);
                    // Shared flag, set to 1 as in every other PlayerPrefs block.
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelBolso") >= 6 && PlayerPrefs.GetInt("LevelBolso") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("BolsoDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoBolso", "Deputado");
                    cargo = PlayerPrefs.GetString("CargoBolso");
                    PlayerPrefs.SetInt("PassouCargoBolso", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelBolso") >= 10 && PlayerPrefs.GetInt("LevelBolso") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("BolsoPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoBolso", "Prefeito");
                    cargo = PlayerPrefs.GetString("CargoBolso");
                    PlayerPrefs.SetInt("PassouCargoBolso", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelBolso") >= 20 && PlayerPrefs.GetInt("LevelBolso") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("BolsoGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoBolso", "Governador");
                    cargo = PlayerPrefs.GetString("CargoBolso");
                    PlayerPrefs.SetInt("PassouCargoBolso", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Open-ended top band, so a level of 30 or more gives a cap of 200.
            if (PlayerPrefs.GetInt("LevelBolso") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("BolsoPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoBolso", "Presidente");
                    cargo = PlayerPrefs.GetString("CargoBolso");
                    PlayerPrefs.SetInt("PassouCargoBolso", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }

        // Dilma -----------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("DilmaDentroScene") == 1)
        {
            // This block writes feminine forms: "Candidata", "Vereadora", "Deputada", "Prefeita",
            // "Governadora" and "Presidenta". Anything comparing cargo or "CargoDilma" against the
            // masculine strings used elsewhere will not match.
            Insignias();

            // Index 3.
            indiceCargoPersonagem = 3;
            cargo_txtUI.text = cargo;

            if (PlayerPrefs.GetInt("LevelDilma") < 3)
            {
                // Stored under "CargoDilma" and read back at once into cargo.
                PlayerPrefs.SetString("CargoDilma", "Candidata");
                cargo = PlayerPrefs.GetString("CargoDilma");
                maxInflu = 70;

                CandidatoTrue();
            }
            // Levels 3 to 5, with a cap of 100. The unlock key is "DilmaVereador", the masculine
            // form, even though the stored rank text is feminine.
            if (PlayerPrefs.GetInt("LevelDilma") >= 3 && PlayerPrefs.GetInt("LevelDilma") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("DilmaVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoDilma", "Vereadora");
                    cargo = PlayerPrefs.GetString("CargoDilma");
                    PlayerPrefs.SetInt("PassouCargoDilma", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDilma") >= 6 && PlayerPrefs.GetInt("LevelDilma") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("DilmaDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoDilma", "Deputada");
                    cargo = PlayerPrefs.GetString("CargoDilma");
                    PlayerPrefs.SetInt("PassouCargoDilma", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDilma") >= 10 && PlayerPrefs.GetInt("LevelDilma") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("DilmaPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoDilma", "Prefeita");
                    cargo = PlayerPrefs.GetString("CargoDilma");
                    PlayerPrefs.SetInt("PassouCargoDilma", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDilma") >= 20 && PlayerPrefs.GetInt("LevelDilma") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("DilmaGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoDilma", "Governadora");
                    cargo = PlayerPrefs.GetString("CargoDilma");
                    PlayerPrefs.SetInt("PassouCargoDilma", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Any level of 30 or more gives a cap of 200. "DilmaPresidente" must be 1 before the
            // rank changes.
            if (PlayerPrefs.GetInt("LevelDilma") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("DilmaPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoDilma", "Presidenta");
                    cargo = PlayerPrefs.GetString("CargoDilma");
                    PlayerPrefs.SetInt("PassouCargoDilma", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }

        // Suplicy ---------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("SuplicyDentroScene") == 1)
        {
            // Same structure, with keys prefixed "Suplicy".
            Insignias();

            // Index 4.
            indiceCargoPersonagem = 4;
            cargo_txtUI.text = cargo;

            // A missing "LevelSuplicy" key reads 0, so the block falls into the candidate band.
            if (PlayerPrefs.GetInt("LevelSuplicy") < 3)
            {
                PlayerPrefs.SetString("CargoSuplicy", "Candidato");
                cargo = PlayerPrefs.GetString("CargoSuplicy");
                maxInflu = 70;
                CandidatoTrue();
            }
            // Levels 3 to 5 raise the cap to 100 whether or not the rank is unlocked.
            if (PlayerPrefs.GetInt("LevelSuplicy") >= 3 && PlayerPrefs.GetInt("LevelSuplicy") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("SuplicyVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoSuplicy", "Vereador");
                    cargo = PlayerPrefs.GetString("CargoSuplicy");
                    PlayerPrefs.SetInt("PassouCargoSuplicy", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelSuplicy") >= 6 && PlayerPrefs.GetInt("LevelSuplicy") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("SuplicyDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoSuplicy", "Deputado");
                    cargo = PlayerPrefs.GetString("CargoSuplicy");
                    PlayerPrefs.SetInt("PassouCargoSuplicy", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelSuplicy") >= 10 && PlayerPrefs.GetInt("LevelSuplicy") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("SuplicyPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoSuplicy", "Prefeito");
                    cargo = PlayerPrefs.GetString("CargoSuplicy");
                    PlayerPrefs.SetInt("PassouCargoSuplicy", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelSuplicy") >= 20 && PlayerPrefs.GetInt("LevelSuplicy") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("SuplicyGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoSuplicy", "Governador");
                    cargo = PlayerPrefs.GetString("CargoSuplicy");
                    PlayerPrefs.SetInt("PassouCargoSuplicy", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Open-ended top band with a cap of 200.
            if (PlayerPrefs.GetInt("LevelSuplicy") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("SuplicyPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoSuplicy", "Presidente");
                    cargo = PlayerPrefs.GetString("CargoSuplicy");
                    PlayerPrefs.SetInt("PassouCargoSuplicy", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }

        // Eneas ------------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("EneasDentroScene") == 1)
        {
            // Same structure, with keys prefixed "Eneas".
            Insignias();

            // Index 5.
            indiceCargoPersonagem = 5;
            cargo_txtUI.text = cargo;

            // Below 3 the rank is always Candidato, with no unlock check.
            if (PlayerPrefs.GetInt("LevelEneas") < 3)
            {
                PlayerPrefs.SetString("CargoEneas", "Candidato");
                cargo = PlayerPrefs.GetString("CargoEneas");
                maxInflu = 70;
                CandidatoTrue();
            }
            // Levels 3 to 5 give a cap of 100. The rank changes only when "EneasVereador" is 1.
            if (PlayerPrefs.GetInt("LevelEneas") >= 3 && PlayerPrefs.GetInt("LevelEneas") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("EneasVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoEneas", "Vereador");
                    cargo = PlayerPrefs.GetString("CargoEneas");
                    PlayerPrefs.SetInt("PassouCargoEneas", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelEneas") >= 6 && PlayerPrefs.GetInt("LevelEneas") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("EneasDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoEneas", "Deputado");
                    cargo = PlayerPrefs.GetString("CargoEneas");
                    PlayerPrefs.SetInt("PassouCargoEneas", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelEneas") >= 10 && PlayerPrefs.GetInt("LevelEneas") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("EneasPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoEneas", "Prefeito");
                    cargo = PlayerPrefs.GetString("CargoEneas");
                    PlayerPrefs.SetInt("PassouCargoEneas", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelEneas") >= 20 && PlayerPrefs.GetInt("LevelEneas") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("EneasGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoEneas", "Governador");
                    cargo = PlayerPrefs.GetString("CargoEneas");
                    PlayerPrefs.SetInt("PassouCargoEneas", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Open-ended top band with a cap of 200.
            if (PlayerPrefs.GetInt("LevelEneas") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("EneasPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoEneas", "Presidente");
                    cargo = PlayerPrefs.GetString("CargoEneas");
                    PlayerPrefs.SetInt("PassouCargoEneas", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }

        // Dodorio ------------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("DodorioDentroScene") == 1)
        {
            // Same structure, with keys prefixed "Dodorio".
            Insignias();

            // Index 6.
            indiceCargoPersonagem = 6;
            cargo_txtUI.text = cargo;

            // A missing level key reads 0, which gives a cap of 70 and the Candidato insignia.
            if (PlayerPrefs.GetInt("LevelDodorio") < 3)
            {
                PlayerPrefs.SetString("CargoDodorio", "Candidato");
                cargo = PlayerPrefs.GetString("CargoDodorio");
                maxInflu = 70;
                CandidatoTrue();
            }
            // Levels 3 to 5 give a cap of 100. The rank changes only when "DodorioVereador" is 1.
            if (PlayerPrefs.GetInt("LevelDodorio") >= 3 && PlayerPrefs.GetInt("LevelDodorio") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("DodorioVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoDodorio", "Vereador");
                    cargo = PlayerPrefs.GetString("CargoDodorio");
                    PlayerPrefs.SetInt("PassouCargoDodorio", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDodorio") >= 6 && PlayerPrefs.GetInt("LevelDodorio") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("DodorioDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoDodorio", "Deputado");
                    cargo = PlayerPrefs.GetString("CargoDodorio");
                    PlayerPrefs.SetInt("PassouCargoDodorio", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDodorio") >= 10 && PlayerPrefs.GetInt("LevelDodorio") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("DodorioPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoDodorio", "Prefeito");
                    cargo = PlayerPrefs.GetString("CargoDodorio");
                    PlayerPrefs.SetInt("PassouCargoDodorio", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDodorio") >= 20 && PlayerPrefs.GetInt("LevelDodorio") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("DodorioGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoDodorio", "Governador");
                    cargo = PlayerPrefs.GetString("CargoDodorio");
                    PlayerPrefs.SetInt("PassouCargoDodorio", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Open-ended top band with a cap of 200.
            if (PlayerPrefs.GetInt("LevelDodorio") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("DodorioPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoDodorio", "Presidente");
                    cargo = PlayerPrefs.GetString("CargoDodorio");
                    PlayerPrefs.SetInt("PassouCargoDodorio", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }

        // Haddard -----------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("HaddardDentroScene") == 1)
        {
            // Same structure, with keys prefixed "Haddard".
            Insignias();

            // Index 7.
            indiceCargoPersonagem = 7;
            cargo_txtUI.text = cargo;

            // Below 3 the rank is always Candidato.
            if (PlayerPrefs.GetInt("LevelHaddard") < 3)
            {
                PlayerPrefs.SetString("CargoHaddard", "Candidato");
                cargo = PlayerPrefs.GetString("CargoHaddard");
                maxInflu = 70;

                CandidatoTrue();
            }
            // Levels 3 to 5 give a cap of 100. The rank changes only when "HaddardVereador" is 1.
            if (PlayerPrefs.GetInt("LevelHaddard") >= 3 && PlayerPrefs.GetInt("LevelHaddard") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("HaddardVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoHaddard", "Vereador");
                    cargo = PlayerPrefs.GetString("CargoHaddard");
                    PlayerPrefs.SetInt("PassouCargoHaddard", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelHaddard") >= 6 && PlayerPrefs.GetInt("LevelHaddard") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("HaddardDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoHaddard", "Deputado");
                    cargo = PlayerPrefs.GetString("CargoHaddard");
                    PlayerPrefs.SetInt("PassouCargoHaddard", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelHaddard") >= 10 && PlayerPrefs.GetInt("LevelHaddard") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("HaddardPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoHaddard", "Prefeito");
                    cargo = PlayerPrefs.GetString("CargoHaddard");
                    PlayerPrefs.SetInt("PassouCargoHaddard", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelHaddard") >= 20 && PlayerPrefs.GetInt("LevelHaddard") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("HaddardGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoHaddard", "Governador");
                    cargo = PlayerPrefs.GetString("CargoHaddard");
                    PlayerPrefs.SetInt("PassouCargoHaddard", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Open-ended top band with a cap of 200.
            if (PlayerPrefs.GetInt("LevelHaddard") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("HaddardPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoHaddard", "Presidente");
                    cargo = PlayerPrefs.GetString("CargoHaddard");
                    PlayerPrefs.SetInt("PassouCargoHaddard", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }

        // Cunha ----------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("CunhaDentroScene") == 1)
        {
            // Same structure, with keys prefixed "Cunha".
            Insignias();

            // Index 8.
            indiceCargoPersonagem = 8;
            cargo_txtUI.text = cargo;

            // A missing "LevelCunha" key reads 0, so the block lands in the candidate band.
            if (PlayerPrefs.GetInt("LevelCunha") < 3)
            {
                PlayerPrefs.SetString("CargoCunha", "Candidato");
                cargo = PlayerPrefs.GetString("CargoCunha");
                maxInflu = 70;

                CandidatoTrue();
            }
            // Levels 3 to 5 give a cap of 100. The rank changes only when "CunhaVereador" is 1.
            if (PlayerPrefs.GetInt("LevelCunha") >= 3 && PlayerPrefs.GetInt("LevelCunha") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("CunhaVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoCunha", "Vereador");
                    cargo = PlayerPrefs.GetString("CargoCunha");
                    PlayerPrefs.SetInt("PassouCargoCunha", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelCunha") >= 6 && PlayerPrefs.GetInt("LevelCunha") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("CunhaDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoCunha", "Deputado");
                    cargo = PlayerPrefs.GetString("CargoCunha");
                    PlayerPrefs.SetInt("PassouCargoCunha", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelCunha") >= 10 && PlayerPrefs.GetInt("LevelCunha") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("CunhaPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoCunha", "Prefeito");
                    cargo = PlayerPrefs.GetString("CargoCunha");
                    PlayerPrefs.SetInt("PassouCargoCunha", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelCunha") >= 20 && PlayerPrefs.GetInt("LevelCunha") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("CunhaGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoCunha", "Governador");
                    cargo = PlayerPrefs.GetString("CargoCunha");
                    PlayerPrefs.SetInt("PassouCargoCunha", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Open-ended top band with a cap of 200.
            if (PlayerPrefs.GetInt("LevelCunha") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("CunhaPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoCunha", "Presidente");
                    cargo = PlayerPrefs.GetString("CargoCunha");
                    PlayerPrefs.SetInt("PassouCargoCunha", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }

        // Daci -----------------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("DaciDentroScene") == 1)
        {
            // The last block. When its flag is 1, its values for cargo, maxInflu,
            // indiceCargoPersonagem and the active insignia are the ones left after the call,
            // whatever the earlier blocks set.
            Insignias();

            // Index 9, the highest value this method writes.
            indiceCargoPersonagem = 9;
            cargo_txtUI.text = cargo;

            // Below 3 the rank is always Candidato with a cap of 70.
            if (PlayerPrefs.GetInt("LevelDaci") < 3)
            {
                PlayerPrefs.SetString("CargoDaci", "Candidato");
                cargo = PlayerPrefs.GetString("CargoDaci");
                maxInflu = 70;

                CandidatoTrue();
            }
            // Levels 3 to 5 give a cap of 100. The rank changes only when "DaciVereador" is 1.
            if (PlayerPrefs.GetInt("LevelDaci") >= 3 && PlayerPrefs.GetInt("LevelDaci") < 6)
            {
                maxInflu = 100;

                if (PlayerPrefs.GetInt("DaciVereador") == 1)
                {
                    PlayerPrefs.SetString("CargoDaci", "Vereador");
                    cargo = PlayerPrefs.GetString("CargoDaci");
                    PlayerPrefs.SetInt("PassouCargoDaci", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    VereadorTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDaci") >= 6 && PlayerPrefs.GetInt("LevelDaci") < 10)
            {
                maxInflu = 120;

                if (PlayerPrefs.GetInt("DaciDeputado") == 1)
                {
                    PlayerPrefs.SetString("CargoDaci", "Deputado");
                    cargo = PlayerPrefs.GetString("CargoDaci");
                    PlayerPrefs.SetInt("PassouCargoDaci", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    DeputadoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDaci") >= 10 && PlayerPrefs.GetInt("LevelDaci") < 20)
            {
                maxInflu = 150;

                if (PlayerPrefs.GetInt("DaciPrefeito") == 1)
                {
                    PlayerPrefs.SetString("CargoDaci", "Prefeito");
                    cargo = PlayerPrefs.GetString("CargoDaci");
                    PlayerPrefs.SetInt("PassouCargoDaci", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PrefeitoTrue();
                }

            }
            if (PlayerPrefs.GetInt("LevelDaci") >= 20 && PlayerPrefs.GetInt("LevelDaci") < 30)
            {
                maxInflu = 180;

                if (PlayerPrefs.GetInt("DaciGovernador") == 1)
                {
                    PlayerPrefs.SetString("CargoDaci", "Governador");
                    cargo = PlayerPrefs.GetString("CargoDaci");
                    PlayerPrefs.SetInt("PassouCargoDaci", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    GovernadorTrue();
                }

            }
            // Open-ended top band. For example, LevelDaci 45 with "DaciPresidente" at 1 gives a
            // cap of 200 and the rank "Presidente".
            if (PlayerPrefs.GetInt("LevelDaci") >= 30)
            {
                maxInflu = 200;

                if (PlayerPrefs.GetInt("DaciPresidente") == 1)
                {
                    PlayerPrefs.SetString("CargoDaci", "Presidente");
                    cargo = PlayerPrefs.GetString("CargoDaci");
                    PlayerPrefs.SetInt("PassouCargoDaci", 1);
                    PlayerPrefs.SetInt("PassouCargo", 1);

                    PresidenteTrue();
                }
            }
        }
    }

    /// <summary>
    /// Each of the six XTrue methods sets all six insignia objects explicitly. Whatever was active
    /// before, exactly one is active afterwards.
    /// </summary>
    public void CandidatoTrue()
    {
        Candidato.gameObject.SetActive(true);
        Vereador.gameObject.SetActive(false);
        Deputado.gameObject.SetActive(false);
        Prefeito.gameObject.SetActive(false);
        Governador.gameObject.SetActive(false);
        Presidente.gameObject.SetActive(false);
    }
    /// <summary>
    /// Leaves only Vereador active.
    /// </summary>
    public void VereadorTrue()
    {
        Candidato.gameObject.SetActive(false);
        Vereador.gameObject.SetActive(true);
        Deputado.gameObject.SetActive(false);
        Prefeito.gameObject.SetActive(false);
        Governador.gameObject.SetActive(false);
        Presidente.gameObject.SetActive(false);
    }
    /// <summary>
    /// Leaves only Deputado active.
    /// </summary>
    public void DeputadoTrue()
    {
        Candidato.gameObject.SetActive(false);
        Vereador.gameObject.SetActive(false);
        Deputado.gameObject.SetActive(true);
        Prefeito.gameObject.SetActive(false);
        Governador.gameObject.SetActive(false);
        Presidente.gameObject.SetActive(false);
    }
    /// <summary>
    /// Leaves only Prefeito active.
    /// </summary>
    public void PrefeitoTrue()
    {
        Candidato.gameObject.SetActive(false);
        Vereador.gameObject.SetActive(false);
        Deputado.gameObject.SetActive(false);
        Prefeito.gameObject.SetActive(true);
        Governador.gameObject.SetActive(false);
        Presidente.gameObject.SetActive(false);
    }
    /// <summary>
    /// Leaves only Governador active.
    /// </summary>
    public void GovernadorTrue()
    {
        Candidato.gameObject.SetActive(false);
        Vereador.gameObject.SetActive(false);
        Deputado.gameObject.SetActive(false);
        Prefeito.gameObject.SetActive(false);
        Governador.gameObject.SetActive(true);
        Presidente.gameObject.SetActive(false);
    }
    /// <summary>
    /// Leaves only Presidente active.
    /// </summary>
    public void PresidenteTrue()
    {
        Candidato.gameObject.SetActive(false);
        Vereador.gameObject.SetActive(false);
        Deputado.gameObject.SetActive(false);
        Prefeito.gameObject.SetActive(false);
        Governador.gameObject.SetActive(false);
        Presidente.gameObject.SetActive(true);
    }
    /// <summary>
    /// Checks the insignias in the order Candidato, Vereador, Deputado, Prefeito, Governador,
    /// Presidente. The first active one switches off all the others, so later checks find them
    /// inactive. For example, if both Vereador and Presidente are active, only Vereador stays on.
    /// If none are active, nothing changes.
    /// </summary>
    public void Insignias()
    {
        // activeSelf reads the object's own flag, not its active state in the hierarchy, so an
        // insignia under an inactive parent still counts here.
        if (Candidato.gameObject.activeSelf == true)
        {
            Vereador.gameObject.SetActive(false);
            Deputado.gameObject.SetActive(false);
            Prefeito.gameObject.SetActive(false);
            Governador.gameObject.SetActive(false);
            Presidente.gameObject.SetActive(false);
        }
        if (Vereador.gameObject.activeSelf == true)
        {
            Candidato.gameObject.SetActive(false);
            Deputado.gameObject.SetActive(false);
            Prefeito.gameObject.SetActive(false);
            Governador.gameObject.SetActive(false);
            Presidente.gameObject.SetActive(false);
        }
        if (Deputado.gameObject.activeSelf == true)
        {
            Candidato.gameObject.SetActive(false);
            Vereador.gameObject.SetActive(false);
            Prefeito.gameObject.SetActive(false);
            Governador.gameObject.SetActive(false);
            Presidente.gameObject.SetActive(false);
        }
        if (Prefeito.gameObject.activeSelf == true)
        {
            Candidato.gameObject.SetActive(false);
            Vereador.gameObject.SetActive(false);
            Deputado.gameObject.SetActive(false);
            Governador.gameObject.SetActive(false);
            Presidente.gameObject.SetActive(false);
        }
        if (Governador.gameObject.activeSelf == true)
        {
            Candidato.gameObject.SetActive(false);
            Vereador.gameObject.SetActive(false);
            Deputado.gameObject.SetActive(false);
            Prefeito.gameObject.SetActive(false);
            Presidente.gameObject.SetActive(false);
        }
        // The last check. It can act only when no earlier insignia was active, because any earlier
        // active one would already have switched this one off.
        if (Presidente.gameObject.activeSelf == true)
        {
            Candidato.gameObject.SetActive(false);
            Vereador.gameObject.SetActive(false);
            Deputado.gameObject.SetActive(false);
            Governador.gameObject.SetActive(false);
            Prefeito.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Removes every PlayerPrefs key, including the levels, unlocks, in-scene flags and rank keys
    /// read above. Afterwards each GetInt returns 0, so the nine PlayerPrefs blocks stop running
    /// until their in-scene keys are stored again.
    /// </summary>
    public void deletePlayerPrefs()
    {
        PlayerPrefs.DeleteAll();
    }
}
