/*
 * Drives the main screen from values stored in PlayerPrefs. Each frame, Update reads the size of
 * the MeuPartido list from SelecaoPersonagens. It then shows tutorial and lock messages, unlocks
 * menus by level, refreshes item unlocks while keeping one accessory group active, and shows an
 * election warning at certain levels. Start restores the accessory group saved under
 * TipoObjetoAtivo, which DesblockItens rewrites every frame. The other public methods are button
 * handlers: they toggle panels, forward calls to the virtualPet, Verba and Influencia components,
 * load scenes, or erase all saved data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {
	
	//pet
	public GameObject pet;
	// canvas alimentos
	public GameObject canvas_alimentos;
	
	//menu itens
	public GameObject painelPersonagens;
	public GameObject painelPartido;

	public GameObject politico;

	public GameObject Lula;
	public GameObject Ciro;
	public GameObject Bolsonaro;
	public GameObject Dilma;
	public GameObject Suplicy;

	public GameObject Eneas;
	public GameObject Dodorio;
	public GameObject Haddard;
	public GameObject Cunha;

	public GameObject Daci;

	public GameObject PartidoManager;


	public GameObject itemPalhaco;
	public GameObject itemBoca;
	public GameObject itemBunny;
	public GameObject itemCoroa;
	public GameObject itemVaquinha;
	public GameObject itemAbu;

	public GameObject blockVerba;
	public GameObject blockDebates;
	public GameObject blockItens;

	public GameObject msgBlockVerba;
	public GameObject msgBlockDebates;
	public GameObject msgBlockItens;

	public GameObject msgMiniGames;
	public GameObject msgInflu;
	public GameObject msgColocaPartido;
	public GameObject msgSelecione;
	public GameObject msgFicha;
	public GameObject msgPop;

	public GameObject Roupinhas;
	public GameObject Bone;
	public GameObject Rosto;
	public GameObject Boca;
		
	public bool ganhouInflu;

	public GameObject SelecaoPersonagens;

	public GameObject avisaBatalha;
	public Text avisaBatalhaTxt;

	public int MeuPartido;

	public void Start()
    {

		Screen.sleepTimeout = SleepTimeout.NeverSleep;


		// Reactivates only the group whose name DesblockItens saved; any other stored value leaves
		// every group as it was placed in the scene.
		if(PlayerPrefs.GetString("TipoObjetoAtivo") == "Roupinhas")
		{
			Bone.gameObject.SetActive(false);
			Rosto.gameObject.SetActive(false);
			Boca.gameObject.SetActive(false);
			
			Roupinhas.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetString("TipoObjetoAtivo") == "Bone")
		{
			Roupinhas.gameObject.SetActive(false);
			Rosto.gameObject.SetActive(false);
			Boca.gameObject.SetActive(false);
			
			Bone.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetString("TipoObjetoAtivo") == "Rosto")
		{
			Bone.gameObject.SetActive(false);
			Roupinhas.gameObject.SetActive(false);
			Boca.gameObject.SetActive(false);
			
			Rosto.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetString("TipoObjetoAtivo") == "Boca")
		{
			Bone.gameObject.SetActive(false);
			Rosto.gameObject.SetActive(false);
			Roupinhas.gameObject.SetActive(false);
			
			Boca.gameObject.SetActive(true);
		}

    }

	public void Update()
    {
		// Read before the checks below, because DesblockMenus and the Msg methods compare this
		// count with 0 and 1.
		MeuPartido = SelecaoPersonagens.gameObject.GetComponent<SelecaoPersonagens>().MeuPartido.Count;
		DesblockMenus();
        DesblockItens();
		AvisaBatalha();
	}

	public void DesblockItens()
    {
		itemPalhaco.gameObject.GetComponent<DesblockItens>().DesbloqueiaItem();
		itemBoca.gameObject.GetComponent<DesblockItens>().DesbloqueiaItem();
		itemBunny.gameObject.GetComponent<DesblockItens>().DesbloqueiaItem();
		itemCoroa.gameObject.GetComponent<DesblockItens>().DesbloqueiaItem();
		itemVaquinha.gameObject.GetComponent<DesblockItens>().DesbloqueiaItem();
		itemAbu.gameObject.GetComponent<DesblockItens>().DesbloqueiaItem();


		// If several groups are active, the first in this order (Roupinhas, Bone, Rosto, Boca)
		// wins, because its block turns the others off before they are checked. For example, with
		// Bone and Boca both active, Bone stays and "Bone" is saved.
		if(Roupinhas.activeSelf == true)
		{
			Bone.gameObject.SetActive(false);
			Rosto.gameObject.SetActive(false);
			Boca.gameObject.SetActive(false);
			PlayerPrefs.SetString("TipoObjetoAtivo","Roupinhas");
		}

		if(Bone.activeSelf == true)
		{
			Roupinhas.gameObject.SetActive(false);
			Rosto.gameObject.SetActive(false);
			Boca.gameObject.SetActive(false);
			PlayerPrefs.SetString("TipoObjetoAtivo","Bone");
		}

		if(Rosto.activeSelf == true)
		{
			Bone.gameObject.SetActive(false);
			Roupinhas.gameObject.SetActive(false);
			Boca.gameObject.SetActive(false);
			PlayerPrefs.SetString("TipoObjetoAtivo","Rosto");
		}

		if(Boca.activeSelf == true)
		{
			Bone.gameObject.SetActive(false);
			Rosto.gameObject.SetActive(false);
			Roupinhas.gameObject.SetActive(false);
			PlayerPrefs.SetString("TipoObjetoAtivo","Boca");
		}

        
    }

	/// <summary>
	/// PodeRecuperar_energia stays as set by the most recent of AbajurLigado and AbajurDesligado.
	/// </summary>
	public void AbajurLigado(){
		pet.gameObject.GetComponent<virtualPet>().PodeRecuperar_energia = false;
	}

	public void AbajurDesligado(){
		pet.gameObject.GetComponent<virtualPet>().PodeRecuperar_energia = true;
	}

	public void Recompensas(){
		pet.GetComponent<virtualPet>().sistema_Bonificacoes();
	}

	public void GanhaVerba()
	{
		politico.GetComponent<Verba>().GanhaVerba();
	}

	/// <summary>
	/// Every character whose Partido flag is 1 gains influence, so one call can affect several, or
	/// none when no flag is 1.
	/// </summary>
	public void GanhaInflu()
	{
		if(PartidoManager.GetComponent<Partido>().LulaDentroScene == 1){
			Lula.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().CiroDentroScene == 1){
			Ciro.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().BolsoDentroScene == 1){
			Bolsonaro.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().DilmaDentroScene == 1){
			Dilma.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().SuplicyDentroScene == 1){
			Suplicy.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().EneasDentroScene == 1){
			Eneas.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().DodorioDentroScene == 1){
			Dodorio.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().HaddardDentroScene == 1){
			Haddard.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().CunhaDentroScene == 1){
			Cunha.GetComponent<Influencia>().GanhaInflu();
		}

		if(PartidoManager.GetComponent<Partido>().DaciDentroScene == 1){
			Daci.GetComponent<Influencia>().GanhaInflu();
		}

	}

	/// <summary>
	/// Levels 2, 5, 9, 15 and 23 each show the warning with their own text. At any other level this
	/// method neither shows nor hides it, so it stays as it was last set.
	/// </summary>
	public void AvisaBatalha()
	{
		if(PlayerPrefs.GetInt("LevelIndice") == 2)
		{
			avisaBatalha.gameObject.SetActive(true);
			avisaBatalhaTxt.text = "No level 3, você pode concorrer à Vereador";
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 5)
		{
			avisaBatalha.gameObject.SetActive(true);
			avisaBatalhaTxt.text = "No level 6, você pode concorrer à Deputado";
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 9)
		{
			avisaBatalha.gameObject.SetActive(true);
			avisaBatalhaTxt.text = "No level 10, você pode concorrer à Prefeito";
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 15)
		{
			avisaBatalha.gameObject.SetActive(true);
			avisaBatalhaTxt.text = "No level 20, você pode concorrer à Governador";
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 23)
		{
			avisaBatalha.gameObject.SetActive(true);
			avisaBatalhaTxt.text = "No level 30, você pode concorrer à Presidente";
		}
}

/// <summary>
/// Needs level index exactly 0 and exactly one party member; nothing here ever hides the message.
/// </summary>
public void MsgInflu()
	{
		if(PlayerPrefs.GetInt("LevelIndice") == 0 && MeuPartido == 1)
		{
			msgInflu.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Level index 0 or 1 qualifies here, unlike MsgInflu, which needs exactly 0.
	/// </summary>
	public void MsgFicha()
	{
		if(PlayerPrefs.GetInt("LevelIndice") <= 1 && MeuPartido == 1)
		{
			msgFicha.gameObject.SetActive(true);
		}
	}

	public void MsgPop()
	{
		if(PlayerPrefs.GetInt("LevelIndice") <= 1 && MeuPartido == 1)
		{
			msgPop.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Depends only on the level index, not on the party size.
	/// </summary>
	public void MsgGames()
	{
		if(PlayerPrefs.GetInt("LevelIndice") == 1)
		{
			msgMiniGames.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// At level 0 the party count picks the message: 0 shows msgColocaPartido, 1 shows
	/// msgSelecione, and 2 or more shows neither. Messages are only activated here, never hidden.
	/// </summary>
	public void DesblockMenus()
	{
		if(PlayerPrefs.GetInt("LevelIndice") == 0 && MeuPartido == 0)
		{
			msgColocaPartido.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 0 && MeuPartido == 1)
		{
			msgSelecione.gameObject.SetActive(true);
		}

		// A lock message appears only while its flag is still 0 at the unlocking level. The blocks
		// below set the flag to 1 in the same call, so the condition fails from the next frame on.
		if(PlayerPrefs.GetInt("LevelIndice") == 2 && PlayerPrefs.GetInt("BlockVerba") == 0)
		{
			msgBlockVerba.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 4 && PlayerPrefs.GetInt("BlockItens") == 0)
		{
			msgBlockItens.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 4 && PlayerPrefs.GetInt("BlockDebates") == 0)
		{
			msgBlockDebates.gameObject.SetActive(true);
		}


		// Here 1 is written when a menu is unlocked; BlockMenus shows the lock overlay while it is 0.
		if(PlayerPrefs.GetInt("LevelIndice") == 2 || PlayerPrefs.GetInt("BlockVerba") == 1)
		{
			blockVerba.gameObject.SetActive(false);
			PlayerPrefs.SetInt("BlockVerba", 1);
		}

		// The OR keeps an unlock permanent: at level 4 the flag becomes 1, and at level 7 the
		// stored 1 still hides the overlay.
		if(PlayerPrefs.GetInt("LevelIndice") == 4 || PlayerPrefs.GetInt("BlockItens") == 1)
		{
			blockItens.gameObject.SetActive(false);
			PlayerPrefs.SetInt("BlockItens", 1);
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 4 || PlayerPrefs.GetInt("BlockDebates") == 1)
		{
			blockDebates.gameObject.SetActive(false);
			PlayerPrefs.SetInt("BlockDebates", 1);
		}
	}


    /// <summary>
    /// Loads by build index rather than by name, so the scene order in the build settings decides
    /// which scene opens.
    /// </summary>
    public void miniGames() {
        SceneManager.LoadScene(1);
    }


    // ALIMENTOS
    public void AlimentosAberto() {
        canvas_alimentos.SetActive(true);
    }

    public void AlimentosFechado() {
        canvas_alimentos.SetActive(false);
    }

    public void SairJogo() {
        Application.Quit();
    }

    public void PainelPersonagensOn() {
        painelPersonagens.SetActive(true);
    }

    public void PainelPersonagensOff() {
        painelPersonagens.SetActive(false);
    }

    public void PainelPartidoOn() {
        painelPartido.SetActive(true);
    }

    public void PainelPartidoOff() {
        painelPartido.SetActive(false);
    }

	/// <summary>
	/// Erases every stored key, including the Block flags, LevelIndice and TipoObjetoAtivo, so
	/// later GetInt reads return 0 and the lock overlays come back.
	/// </summary>
	public void deletePlayerPrefs() {
        PlayerPrefs.DeleteAll();
    }

}
