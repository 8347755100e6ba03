/*
 * Runs a virtual pet whose health, energy, hunger, experience, level, gold and evolution stage are
 * kept in PlayerPrefs rather than in the fields, so the values survive restarts and any code using
 * the same keys sees the same values. Every frame, Update reads those keys back and refreshes the
 * texts. It raises the level when experience reaches 100, clamps each stat to 0..100 and picks its
 * gauge sprite, then drains or refills each stat according to its PodeRecuperar flag. It then
 * advances the evolution stage, writes a rank title into the name and marks the pet dead when all
 * three stats are at zero.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

public class virtualPet : MonoBehaviour
{
    public string nomePet = string.Empty;

    /// <summary>
    /// The min_ fields are never assigned, so they keep the float default 0 and each stat's lower
    /// clamp is 0.
    /// </summary>
    float min_vidaPet;
    public float vidaPet = 100f;
    float max_vidaPet = 100f;

    float min_energiaPet;
    public float energiaPet = 100f;
    float max_energiaPet = 100f;

    float min_fomePet;
    public float fomePet = 100f;
    float max_fomePet = 100f;

    public float expPet = 100f;
    float max_expPet = 100f;

    public int levelPet;
    public int goldPet;
    public int max_levelPet = 1;


    public Text nomePet_txtUI, vidaPet_txtUI, energiaPet_txtUI, fomePet_txtUI, expPet_txtUI, levelPet_txtUI, goldPet_txtUI;

    public Image vidapet_imageUI, energiaPet_imageUI, fomePet_imageUI, expPet_imageUI, bg_msg;

    /// <summary>
    /// The gauge code indexes each sprite array from 0 to 3, from fullest to emptiest, so each
    /// array needs at least four entries.
    /// </summary>
    public Sprite[] img_vida, img_energia, img_fome, img_exp;


    //Velocidades
    public float velo_perdaVida, velo_perdaEnergia, velo_perdaFome;


    void Start()
    {

        // A missing key reads as 0, so a first launch, and equally a stat saved at 0 or below,
        // starts again at 100; the level starts at 1.
        if( PlayerPrefs.GetFloat("VidaPet") <= 0 ){PlayerPrefs.SetFloat("VidaPet", 100); }
        if( PlayerPrefs.GetFloat("EnergiaPet") <= 0 ){PlayerPrefs.SetFloat("EnergiaPet", 100); }
        if( PlayerPrefs.GetFloat("FomePet") <= 0 ){PlayerPrefs.SetFloat("FomePet", 100); }
        if( PlayerPrefs.GetInt("LevelPet") <= 0 ){PlayerPrefs.SetInt("LevelPet",1); }
        // Fills the texts once before the first Update.
        conectaInformacoes();


    }


    //Evoluções
    public int indiceEvolucoes;
    public Sprite[] evolucoes;
    public Image currentEvolucao;
    public Text info;
    public int proximaFuncao;

    /// <summary>
    /// Awake runs before Start and shows the saved evolution sprite; a missing key gives index 0,
    /// and the saved index must stay below the length of evolucoes.
    /// </summary>
    void Awake()
    {
        //Processo para pegar as imagens da evoluçao de seu pet


        indiceEvolucoes = PlayerPrefs.GetInt("IndiceEvolucoes");
        PlayerPrefs.SetInt("IndiceEvolucoes", PlayerPrefs.GetInt("IndiceEvolucoes"));


        currentEvolucao.sprite = evolucoes[indiceEvolucoes];

    }




    /// <summary>
    /// From level 3 on prefixo's title replaces the name text written earlier in the same frame;
    /// the death check runs after it, so a dead pet is shown dead at any level.
    /// </summary>
    void Update()
    {
        // The stats are clamped and their sprites chosen before the drain or refill step changes
        // them, so each frame's change is clamped only on the next frame.
        conectaInformacoes();
        sistemaExpLvl();

        sistemaFome();
        sistemaVida();
        sistemaEnergia();

        sistema_MudaVida();
        sistemaMudaEnergia();
        sistema_MudaFome();

        sistema_Evolucoes();
        prefixo();
        sistema_deMorte();
    }

    void conectaInformacoes()
    {
        // Values are rounded for display only; the stored floats keep their fractions, and
        // experience is shown unrounded.
        float vida = Mathf.Round(PlayerPrefs.GetFloat("VidaPet"));
        float energia = Mathf.Round(PlayerPrefs.GetFloat("EnergiaPet"));
        float fome = Mathf.Round(PlayerPrefs.GetFloat("FomePet"));

        nomePet_txtUI.text = nomePet;
        vidaPet_txtUI.text = vida + "%";
        energiaPet_txtUI.text = energia + "%";
        fomePet_txtUI.text = fome + "%";

        expPet = PlayerPrefs.GetFloat("ExpPet");
        expPet_txtUI.text = expPet + "%";

        levelPet = PlayerPrefs.GetInt("LevelPet");
        levelPet_txtUI.text = "LVL: " + levelPet;

        goldPet = PlayerPrefs.GetInt("Gold");
        goldPet_txtUI.text = goldPet + "";
    }

    void sistemaExpLvl()
    {
        expPet = PlayerPrefs.GetFloat("ExpPet", expPet);

        // Reaching 100 raises the level by one and resets stored experience to 0, so any excess is
        // dropped: 50 plus a 75 bonus gives 125, which becomes one more level and 0 experience.
        // The local expPet still holds 125 for the rest of this frame.
        if (expPet >= max_expPet)
        {
            PlayerPrefs.SetInt("LevelPet", PlayerPrefs.GetInt("LevelPet") + 1);
            PlayerPrefs.SetFloat("ExpPet", 0);

        }

        // The ifs cascade and the last match wins: 60 passes the 100 and 75 tests but not the 50
        // test, so img_exp[1] is shown; a value above 100 matches none and keeps the previous
        // sprite.
        if (expPet <= 100)
        {
            expPet_imageUI.sprite = img_exp[0];
        }
        if (expPet <= 75)
        {
            expPet_imageUI.sprite = img_exp[1];
        }
        if (expPet <= 50)
        {
            expPet_imageUI.sprite = img_exp[2];
        }
        if (expPet <= 25)
        {
            expPet_imageUI.sprite = img_exp[3];
        }

    }


    void sistemaVida()
    {

        // The value is read before clamping, so vidaPet keeps any out-of-range value for the rest
        // of this frame while only the stored key is corrected.
        vidaPet = PlayerPrefs.GetFloat("VidaPet");

        if (vidaPet >= max_vidaPet) { PlayerPrefs.SetFloat("VidaPet", max_vidaPet); }

        if (vidaPet <= min_vidaPet) { PlayerPrefs.SetFloat("VidaPet", min_vidaPet); }

        if (vidaPet <= 100)
        {
            vidapet_imageUI.sprite = img_vida[0];
        }
        if (vidaPet <= 75)
        {
            vidapet_imageUI.sprite = img_vida[1];
        }
        if (vidaPet <= 50)
        {
            vidapet_imageUI.sprite = img_vida[2];
        }
        if (vidaPet <= 25)
        {
            vidapet_imageUI.sprite = img_vida[3];
        }

    }

    void sistema_perdaVida()
    {
        vidaPet = PlayerPrefs.GetFloat("VidaPet");
        // velo_perdaVida is a rate per second: at 2 with a 0.5 s frame, health drops by 1.
        vidaPet -= Time.deltaTime * velo_perdaVida;
        PlayerPrefs.SetFloat("VidaPet", vidaPet);
    }
    void sistema_RecuperacaoDeVida()
    {
        // Uses vidaPet as read by sistemaVida earlier this frame and refills at the same rate the
        // stat drains; the test allows one step past 100, which sistemaVida caps on the next
        // frame.
        if (vidaPet <= 100)
        {
            vidaPet += Time.deltaTime * velo_perdaVida;
            PlayerPrefs.SetFloat("VidaPet", vidaPet);
        }
    }
    void sistema_MudaVida()
    {
        // PodeRecuperar_vida is only read here, never set in this class; while it is false the
        // stat drains every frame.
        if (PodeRecuperar_vida)
        {
            sistema_RecuperacaoDeVida();
        }
        else
        {
            sistema_perdaVida();
        }
    }







    void sistemaEnergia()
    {

        energiaPet = PlayerPrefs.GetFloat("EnergiaPet");

        if (energiaPet >= max_energiaPet) { PlayerPrefs.SetFloat("EnergiaPet", max_energiaPet); }

        if (energiaPet <= min_energiaPet) { PlayerPrefs.SetFloat("EnergiaPet", min_energiaPet); }


        if (energiaPet <= 100)
        {
            energiaPet_imageUI.sprite = img_energia[0];
        }
        if (energiaPet <= 75)
        {
            energiaPet_imageUI.sprite = img_energia[1];
        }
        if (energiaPet <= 50)
        {
            energiaPet_imageUI.sprite = img_energia[2];
        }
        if (energiaPet <= 25)
        {
            energiaPet_imageUI.sprite = img_energia[3];
        }

    }



    void sistema_perdaEnergia()
    {
        energiaPet = PlayerPrefs.GetFloat("EnergiaPet");
        energiaPet -= Time.deltaTime * velo_perdaEnergia;
        PlayerPrefs.SetFloat("EnergiaPet", energiaPet);

    }
    void sistema_RecuperacaoDeEnergia()
    {

        // Unlike the health and hunger refills, this one rereads the stored value first.
        energiaPet = PlayerPrefs.GetFloat("EnergiaPet");

        if (energiaPet <= 100)
        {
            energiaPet += Time.deltaTime * velo_perdaEnergia;
            PlayerPrefs.SetFloat("EnergiaPet", energiaPet);
        }
    }
    void sistemaMudaEnergia()
    {
        if (PodeRecuperar_energia)
        {
            sistema_RecuperacaoDeEnergia();
        }
        else
        {
            sistema_perdaEnergia();
        }
    }







    void sistemaFome()
    {

        fomePet = PlayerPrefs.GetFloat("FomePet");

        if (fomePet >= max_fomePet) { PlayerPrefs.SetFloat("FomePet", max_fomePet); }

        if (fomePet <= min_fomePet) { PlayerPrefs.SetFloat("FomePet", min_fomePet); }

        if (fomePet <= 100)
        {
            fomePet_imageUI.sprite = img_fome[0];
        }
        if (fomePet <= 75)
        {
            fomePet_imageUI.sprite = img_fome[1];
        }
        if (fomePet <= 50)
        {
            fomePet_imageUI.sprite = img_fome[2];
        }
        if (fomePet <= 25)
        {
            fomePet_imageUI.sprite = img_fome[3];
        }
    }

    void sistema_perdaFome()
    {
        fomePet = PlayerPrefs.GetFloat("FomePet");
        fomePet -= Time.deltaTime * velo_perdaFome;
        PlayerPrefs.SetFloat("FomePet", fomePet);

    }
    void sistema_RecuperacaoDeFome()
    {
        if (fomePet <= 100)
        {
            fomePet += Time.deltaTime * velo_perdaFome;
            PlayerPrefs.SetFloat("FomePet", fomePet);

        }

    }




    void sistema_MudaFome()
    {
        if (PodeRecuperar_Fome)
        {
            sistema_RecuperacaoDeFome();

        }
        else
        {
            sistema_perdaFome();

        }

    }
    void sistema_deMorte()
    {
        // A pet with only one or two stats at zero is not treated as dead; this check uses the
        // values read earlier in the same frame.
        if (vidaPet <= 0 && energiaPet <= 0 && fomePet <= 0)
        {
            nomePet_txtUI.text = nomePet + " morreu :(";

        }
    }

    public bool PodeRecuperar_vida;
    public bool PodeRecuperar_energia;
    public bool PodeRecuperar_Fome;
    /// <summary>
    /// ProximaFuncao records which promotion is due next, moving from 3 to 5 to 15 to 19, so each
    /// promotion block runs once. A missing key reads as 0 and matches no block until level 1 sets
    /// it to 3.
    /// </summary>
    void sistema_Evolucoes()
    {
        levelPet = PlayerPrefs.GetInt("LevelPet");
        proximaFuncao = PlayerPrefs.GetInt("ProximaFuncao");

        indiceEvolucoes = PlayerPrefs.GetInt("IndiceEvolucoes");
        PlayerPrefs.SetInt("IndiceEvolucoes", PlayerPrefs.GetInt("IndiceEvolucoes"));


        currentEvolucao.sprite = evolucoes[indiceEvolucoes];


        if (levelPet == 1)
        {
            

            // On every frame spent at level 1, the stage is reset to 0 and the first promotion is
            // armed again.
            PlayerPrefs.SetInt("IndiceEvolucoes", 0);
            currentEvolucao.sprite = evolucoes[indiceEvolucoes];
            PlayerPrefs.SetInt("ProximaFuncao", 3);

        }



        // The first promotion fires at level 3 or above, the later ones only at exactly 5 and 15.
        // The local indiceEvolucoes still holds the index read above, so the new sprite appears
        // when the key is read again on the next frame.
        if (levelPet >= 3 && proximaFuncao == 3)
        {
            
            PlayerPrefs.SetInt("IndiceEvolucoes", 1);
            currentEvolucao.sprite = evolucoes[indiceEvolucoes];
            bg_msg.gameObject.SetActive(true);

            info.text = "Parabéns! " + nomePet + " agora é vereador";
            nomePet_txtUI.text = "Vereador " + nomePet;
            StartCoroutine(tempo());
            // Passes a five-second delay for the Android notification.
            Assets.SimpleAndroidNotifications.NotificationManager.Send(System.TimeSpan.FromSeconds(5), "Parabéns copmpanheiro, você subiu de cargo", "Bem vindo à câmara dos vereadores Sr. Dr. " + nomePet,new Color (1,0.3f,0.15f), Assets.SimpleAndroidNotifications.NotificationIcon.Bell);


            // Advancing the key keeps this block from running again on later frames.
            PlayerPrefs.SetInt("ProximaFuncao", 5);
        }

        if (levelPet == 5 && proximaFuncao == 5)
        {
           
            PlayerPrefs.SetInt("IndiceEvolucoes", 2);
            currentEvolucao.sprite = evolucoes[indiceEvolucoes];

            info.text = "Parabéns! " + nomePet + " agora é deputado";
            bg_msg.gameObject.SetActive(true);
            nomePet_txtUI.text = "Deputado " + nomePet;
            StartCoroutine(tempo());

            Assets.SimpleAndroidNotifications.NotificationManager.Send(System.TimeSpan.FromSeconds(5), "Parabéns companheiro, você subiu de cargo", "Bem vindo à câmara dos deputados Sr. Dr. " + nomePet, new Color(1, 0.3f, 0.15f), Assets.SimpleAndroidNotifications.NotificationIcon.Bell);


            PlayerPrefs.SetInt("ProximaFuncao", 15);
        }
        if (levelPet == 15 && proximaFuncao == 15)
        {
            PlayerPrefs.SetInt("IndiceEvolucoes", 3);
            currentEvolucao.sprite = evolucoes[indiceEvolucoes];

            info.text = "Parabéns! " + nomePet + " agora é presidente";
            bg_msg.gameObject.SetActive(true);
            nomePet_txtUI.text = "Presidente " + nomePet;
            StartCoroutine(tempo());

            Assets.SimpleAndroidNotifications.NotificationManager.Send(System.TimeSpan.FromSeconds(5), "Parabéns companheiro, você subiu de cargo", "Bem vindo à presidêcia da Repúlica Sr. Dr. " + nomePet, new Color(1, 0.3f, 0.15f), Assets.SimpleAndroidNotifications.NotificationIcon.Bell);

            // 19 matches no block, so no further promotion follows.
            PlayerPrefs.SetInt("ProximaFuncao", 19);
        }
    }
    /// <summary>
    /// Hides the message panel and clears its text three seconds after a promotion.
    /// </summary>
    IEnumerator tempo()
    {
        yield return new WaitForSeconds(3);
        bg_msg.gameObject.SetActive(false);
        info.text = string.Empty;
    }
    void prefixo()
    {


        // Each higher rank overwrites the lower title, so level 15 ends as Presidente.
        if (levelPet >= 3)
        {
            nomePet_txtUI.text = "Vereador " + nomePet;
        }
        if (levelPet >= 5)
        {
            nomePet_txtUI.text = "Deputado " + nomePet;
        }
        if (levelPet >= 15)
        {
            nomePet_txtUI.text = "Presidente " + nomePet;
        }

    }




    //SISTEMAS GERAIS

    public void sistema_Bonificacoes()
    {
        // Adds 75 to each stat, to gold and to experience. Health, energy and hunger pushed above
        // 100 are cut back to 100 by the next frame's clamp, and any experience of 25 or more
        // before the bonus triggers a level up.
        int ptosBonificacoes = 75;

        PlayerPrefs.SetFloat("ExpPet", PlayerPrefs.GetFloat("ExpPet") + ptosBonificacoes);
        PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + ptosBonificacoes);

        PlayerPrefs.SetFloat("VidaPet", PlayerPrefs.GetFloat("VidaPet") + ptosBonificacoes);
        PlayerPrefs.SetFloat("EnergiaPet", PlayerPrefs.GetFloat("EnergiaPet") + ptosBonificacoes);
        PlayerPrefs.SetFloat("FomePet", PlayerPrefs.GetFloat("FomePet") + ptosBonificacoes);
    }

}
