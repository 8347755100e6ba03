/*
 * Keeps up to ten character objects in the scene in step with saved PlayerPrefs flags. Awake loads
 * each character's in-scene flag. Start then runs the setup components on LulaScene, reactivates
 * every flagged character and fills the slot array that the Desativa methods index into. Each
 * Ativa method shows its object, writes its flag as 1, records its slot index in DentroDaScene and
 * copies its popularity into PopularidadeNaScene, so the most recent activation decides those
 * shared keys. Each Desativa method hides its slot object and writes its flag as 0, and because
 * all of this lives in PlayerPrefs it carries across scene loads until deletePlayerPrefs clears
 * it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Partido : MonoBehaviour
{
	/// <summary>
	/// Character objects assigned in the Inspector. Each needs Popularidade, FichaLimpa and
	/// Influencia components, and LulaScene also needs Cargos; otherwise GetComponent gives null
	/// and the call on it throws.
	/// </summary>
	public GameObject LulaScene, CiroScene, BolsoScene, DilmaScene, SuplicyScene, EneasScene, DodorioScene, HaddardScene, CunhaScene, DaciScene;
	/// <summary>
	/// Live copies of the saved flags, where 1 means in the scene and 0 (including a key never
	/// written) means not. Every Ativa method sets qtosNaScene to 1 rather than adding to it, so
	/// two active characters still give 1.
	/// </summary>
	public int LulaDentroScene, CiroDentroScene, BolsoDentroScene, DilmaDentroScene, SuplicyDentroScene, EneasDentroScene, DodorioDentroScene, 
				HaddardDentroScene, CunhaDentroScene, DaciDentroScene, qtosNaScene;
	/// <summary>
	/// Slots 0 to 9 follow the fixed indice order used by the Ativa methods, Lula first and Daci
	/// last; slots 10 to 19 are never assigned in this class.
	/// </summary>
	private GameObject[] PersonagensScene = new GameObject[20];


	/// <summary>
	/// Runs before Start, so the flags are loaded before Start tests them. A first run, or a run
	/// after deletePlayerPrefs, reads every flag as 0 and leaves no character activated.
	/// </summary>
	public void Awake()
	{
		


		LulaDentroScene = PlayerPrefs.GetInt("LulaDentroScene");
		CiroDentroScene = PlayerPrefs.GetInt("CiroDentroScene");
		BolsoDentroScene = PlayerPrefs.GetInt("BolsoDentroScene");
		DilmaDentroScene = PlayerPrefs.GetInt("DilmaDentroScene");
		SuplicyDentroScene = PlayerPrefs.GetInt("SuplicyDentroScene");
		EneasDentroScene = PlayerPrefs.GetInt("EneasDentroScene");
		DodorioDentroScene = PlayerPrefs.GetInt("DodorioDentroScene");
		HaddardDentroScene = PlayerPrefs.GetInt("HaddardDentroScene");
		CunhaDentroScene = PlayerPrefs.GetInt("CunhaDentroScene");
		DaciDentroScene = PlayerPrefs.GetInt("DaciDentroScene");

	}

	public void Start()
	{

		// LulaScene's components are set up here even when its flag is 0, and a second time inside
		// AtivaLula when the flag is 1.
		LulaScene.GetComponent<Cargos>().CargosPersonagens();
		LulaScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		LulaScene.GetComponent<FichaLimpa>().FichaInicial();
		LulaScene.GetComponent<Influencia>().IniciaInflu();
		

		// The flags are tested in slot order, so with several set the last one wins the shared
		// keys: with Ciro and Daci flagged, DentroDaScene ends as 9 and PopularidadeNaScene holds
		// PopularidadeDaci. Each Ativa call fills its own slot before using it, so these calls
		// work before the array is filled below.
		if (LulaDentroScene == 1)
		{
			AtivaLula();
			qtosNaScene = 1;
		}
		if (CiroDentroScene == 1)
		{
			AtivaCiro();
			qtosNaScene = 1;
		}
		if (BolsoDentroScene == 1)
		{
			AtivaBolso();
			qtosNaScene = 1;
		}
		if (DilmaDentroScene == 1)
		{
			AtivaDilma();
			qtosNaScene = 1;
		}
		if (SuplicyDentroScene == 1)
		{
			AtivaSuplicy();
			qtosNaScene = 1;
		}
		if (EneasDentroScene == 1)
		{
			AtivaEneas();
			qtosNaScene = 1;
		}
		if (DodorioDentroScene == 1)
		{
			AtivaDodorio();
			qtosNaScene = 1;
		}
		if (HaddardDentroScene == 1)
		{
			AtivaHaddard();
			qtosNaScene = 1;
		}
		if (CunhaDentroScene == 1)
		{
			AtivaCunha();
			qtosNaScene = 1;
		}
		if (DaciDentroScene == 1)
		{
			AtivaDaci();
			qtosNaScene = 1;
		}

		// The Desativa methods index this array directly, so these assignments give them an object
		// even for characters whose flag was 0 at load.
		PersonagensScene[0] = LulaScene;
		PersonagensScene[1] = CiroScene;
		PersonagensScene[2] = BolsoScene;
		PersonagensScene[3] = DilmaScene;
		PersonagensScene[4] = SuplicyScene;
		PersonagensScene[5] = EneasScene;
		PersonagensScene[6] = DodorioScene;
		PersonagensScene[7] = HaddardScene;
		PersonagensScene[8] = CunhaScene;
		PersonagensScene[9] = DaciScene;
	}

	/// <summary>
	/// Of the ten Ativa methods, only this one also calls Cargos.CargosPersonagens. The flag and
	/// shared keys are written before the component setup runs, so the setup already sees the
	/// updated keys.
	/// </summary>
	public void AtivaLula()
	{
		int indice = 0;

		PersonagensScene[indice] = LulaScene;
		PersonagensScene[indice].SetActive(true);
		LulaDentroScene = 1;
		PlayerPrefs.SetInt("LulaDentroScene", LulaDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		// Copies that character's saved popularity into the shared PopularidadeNaScene key.
		// PlayerPrefs.GetFloat returns 0 if the popularity key was never written.
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeLula"));
		LulaScene.GetComponent<Cargos>().CargosPersonagens();
		LulaScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		LulaScene.GetComponent<FichaLimpa>().FichaInicial();
		LulaScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;

	}
	public void DesativaLula()
	{
		// This reads a slot filled by Start or by AtivaLula. It only clears the flag; the shared
		// DentroDaScene and PopularidadeNaScene keys keep their last values.
		PersonagensScene[0].SetActive(false);
		LulaDentroScene = 0;
		PlayerPrefs.SetInt("LulaDentroScene", LulaDentroScene);
		// Lula, Ciro, Bolso and Dilma subtract one here, while the other six Desativa methods set
		// the count to 0. Since activation sets it to 1, one activation followed by one
		// deactivation leaves 0 either way.
		qtosNaScene -= 1;

	}

	/// <summary>
	/// Same steps as AtivaLula with indice 1 and the PopularidadeCiro key, but without the Cargos
	/// call.
	/// </summary>
	public void AtivaCiro()
	{

		int indice = 1;

		PersonagensScene[indice] = CiroScene;
		PersonagensScene[indice].SetActive(true);
		CiroDentroScene = 1;
		PlayerPrefs.SetInt("CiroDentroScene", CiroDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeCiro"));
		CiroScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		CiroScene.GetComponent<FichaLimpa>().FichaInicial();
		CiroScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;
	}

	public void DesativaCiro()
	{
		PersonagensScene[1].SetActive(false);
		CiroDentroScene = 0;
		// Saving 0 means the next Start skips AtivaCiro for this character.
		PlayerPrefs.SetInt("CiroDentroScene", CiroDentroScene);
		qtosNaScene -= 1;
	}

	/// <summary>
	/// Slot 2 with the PopularidadeBolso key; otherwise the same as AtivaCiro.
	/// </summary>
	public void AtivaBolso()
	{

		int indice = 2;

		PersonagensScene[indice] = BolsoScene;
		PersonagensScene[indice].SetActive(true);
		BolsoDentroScene = 1;
		PlayerPrefs.SetInt("BolsoDentroScene", BolsoDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeBolso"));
		BolsoScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		BolsoScene.GetComponent<FichaLimpa>().FichaInicial();
		BolsoScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;

		

	}
	public void DesativaBolso()
	{
		PersonagensScene[2].SetActive(false);
		BolsoDentroScene = 0;
		PlayerPrefs.SetInt("BolsoDentroScene", BolsoDentroScene);
		qtosNaScene -= 1;
	}

	/// <summary>
	/// Slot 3 with the PopularidadeDilma key; otherwise the same as AtivaCiro.
	/// </summary>
	public void AtivaDilma()
	{

		int indice = 3;

		PersonagensScene[indice] = DilmaScene;
		PersonagensScene[indice].SetActive(true);
		DilmaDentroScene = 1;
		PlayerPrefs.SetInt("DilmaDentroScene", DilmaDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeDilma"));

		DilmaScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		DilmaScene.GetComponent<FichaLimpa>().FichaInicial();
		DilmaScene.GetComponent<Influencia>().IniciaInflu();

		qtosNaScene = 1;

	}
	public void DesativaDilma()
	{
		PersonagensScene[3].SetActive(false);
		DilmaDentroScene = 0;
		PlayerPrefs.SetInt("DilmaDentroScene", DilmaDentroScene);
		qtosNaScene -= 1;
	}

	/// <summary>
	/// Slot 4 with the PopularidadeSuplicy key; otherwise the same as AtivaCiro.
	/// </summary>
	public void AtivaSuplicy()
	{

		int indice = 4;

		PersonagensScene[indice] = SuplicyScene;
		PersonagensScene[indice].SetActive(true);
		SuplicyDentroScene = 1;
		PlayerPrefs.SetInt("SuplicyDentroScene", SuplicyDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeSuplicy"));
		SuplicyScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		SuplicyScene.GetComponent<FichaLimpa>().FichaInicial();
		SuplicyScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;

	}
	public void DesativaSuplicy()
	{
		PersonagensScene[4].SetActive(false);
		SuplicyDentroScene = 0;
		PlayerPrefs.SetInt("SuplicyDentroScene", SuplicyDentroScene);
		// Assigns 0 outright, so the result is 0 whatever the count was before, including a count
		// already at 0.
		qtosNaScene = 0;
	}

	/// <summary>
	/// Slot 5 with the PopularidadeEneas key; otherwise the same as AtivaCiro.
	/// </summary>
	public void AtivaEneas()
	{

		int indice = 5;

		PersonagensScene[indice] = EneasScene;
		PersonagensScene[indice].SetActive(true);
		EneasDentroScene = 1;
		PlayerPrefs.SetInt("EneasDentroScene", EneasDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeEneas"));
		EneasScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		EneasScene.GetComponent<FichaLimpa>().FichaInicial();
		EneasScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;

	}
	public void DesativaEneas()
	{
		PersonagensScene[5].SetActive(false);
		EneasDentroScene = 0;
		PlayerPrefs.SetInt("EneasDentroScene", EneasDentroScene);
		qtosNaScene = 0;
	}

	/// <summary>
	/// Slot 6 with the PopularidadeDodorio key; otherwise the same as AtivaCiro.
	/// </summary>
	public void AtivaDodorio()
	{

		int indice = 6;

		PersonagensScene[indice] = DodorioScene;
		PersonagensScene[indice].SetActive(true);
		DodorioDentroScene = 1;
		PlayerPrefs.SetInt("DodorioDentroScene", DodorioDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeDodorio"));
		DodorioScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		DodorioScene.GetComponent<FichaLimpa>().FichaInicial();
		DodorioScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;

	}
	public void DesativaDodorio()
	{
		PersonagensScene[6].SetActive(false);
		DodorioDentroScene = 0;
		PlayerPrefs.SetInt("DodorioDentroScene", DodorioDentroScene);
		qtosNaScene = 0;
	}

	/// <summary>
	/// Slot 7 with the PopularidadeHaddard key; otherwise the same as AtivaCiro.
	/// </summary>
	public void AtivaHaddard()
	{

		int indice = 7;

		PersonagensScene[indice] = HaddardScene;
		PersonagensScene[indice].SetActive(true);
		HaddardDentroScene = 1;
		PlayerPrefs.SetInt("HaddardDentroScene", HaddardDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeHaddard"));
		HaddardScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		HaddardScene.GetComponent<FichaLimpa>().FichaInicial();
		HaddardScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;

	}
	public void DesativaHaddard()
	{
		PersonagensScene[7].SetActive(false);
		HaddardDentroScene = 0;
		PlayerPrefs.SetInt("HaddardDentroScene", HaddardDentroScene);
		qtosNaScene = 0;
	}

	/// <summary>
	/// Slot 8 with the PopularidadeCunha key; otherwise the same as AtivaCiro.
	/// </summary>
	public void AtivaCunha()
	{
		int indice = 8;

		PersonagensScene[indice] = CunhaScene;
		PersonagensScene[indice].SetActive(true);
		CunhaDentroScene = 1;
		PlayerPrefs.SetInt("CunhaDentroScene", CunhaDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeCunha"));
		CunhaScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		CunhaScene.GetComponent<FichaLimpa>().FichaInicial();
		CunhaScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;

	}
	public void DesativaCunha()
	{
		PersonagensScene[8].SetActive(false);
		CunhaDentroScene = 0;
		PlayerPrefs.SetInt("CunhaDentroScene", CunhaDentroScene);
		qtosNaScene = 0;
	}

	/// <summary>
	/// Slot 9, the last slot tested in Start, so when its flag is set it always ends up owning
	/// DentroDaScene and PopularidadeNaScene after load.
	/// </summary>
	public void AtivaDaci()
	{

		int indice = 9;

		PersonagensScene[indice] = DaciScene;
		PersonagensScene[indice].SetActive(true);
		DaciDentroScene = 1;
		PlayerPrefs.SetInt("DaciDentroScene", DaciDentroScene);
		PlayerPrefs.SetInt("DentroDaScene", indice);
		PlayerPrefs.SetFloat("PopularidadeNaScene", PlayerPrefs.GetFloat("PopularidadeDaci"));
		DaciScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		DaciScene.GetComponent<FichaLimpa>().FichaInicial();
		DaciScene.GetComponent<Influencia>().IniciaInflu();
		qtosNaScene = 1;

	}
	public void DesativaDaci()
	{
		PersonagensScene[9].SetActive(false);
		DaciDentroScene = 0;
		PlayerPrefs.SetInt("DaciDentroScene", DaciDentroScene);
		qtosNaScene = 0;
	}

	/// <summary>
	/// As an iterator this does nothing until it is passed to StartCoroutine. It then waits 2
	/// seconds of scaled game time, so it stalls while Time.timeScale is 0, and reruns the
	/// Popularidade setup once and FichaInicial twice on the given object.
	/// </summary>
	private IEnumerator StatusScene(GameObject PersonagemScene, int PersonagemDentroScene)
	{
		yield return new WaitForSeconds(2f);
		PersonagemScene.GetComponent<Popularidade>().IniciaPopPersonagens();
		PersonagemScene.GetComponent<FichaLimpa>().FichaInicial();
		PersonagemScene.GetComponent<FichaLimpa>().FichaInicial();
	}

	/// <summary>
	/// Removes every PlayerPrefs key, not only the ones this class writes. The fields keep their
	/// current values until the next Awake reads the cleared keys as 0.
	/// </summary>
	public void deletePlayerPrefs()
	{
		PlayerPrefs.DeleteAll();
	}
}
