/*
 * Tracks a popularity value from 0 to 100 for each of ten politicians, updating only those whose
 * in-scene flag on the Partido component is 1. Start loads the saved values from PlayerPrefs and
 * seeds 50 for a fresh game. Each Update then shows the current value on the slider and text,
 * drifts it according to the FichaLimpa honesty flag, adds a bonus when InteraPop reports a
 * deposit, and saves it back. The shared PopularidadeNaScene key carries the value to the
 * low-status animation check in Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class Popularidade: MonoBehaviour{
	
	public Text pop_txtUI;

	/// <summary>
	/// Per-second rates, multiplied by Time.deltaTime: 0.07 takes off about 4.2 points a minute and
	/// 0.5 adds 30.
	/// </summary>
	public float veloPerdaPop = 0.07f;
	public float veloGanhaPop = 0.5f;

	public float popularidade = 50;

	public float min_pop;
	public float max_pop = 100;
	public Slider barraPop;

	/// <summary>
	/// Holds the Partido component whose per-character in-scene flags choose which block in
	/// AtualizaPopPersonagens runs.
	/// </summary>
	public GameObject PartidoManager;

	/// <summary>
	/// Live value per character, loaded in IniciaPopPersonagens and saved under Popularidade plus
	/// the same suffix on each frame that character is in the scene.
	/// </summary>
	public float popLula;
	public float popCiro;
	public float popBolso;
	public float popDilma;
	public float popEneas;
	public float popSuplicy;
	public float popHaddard;
	public float popDodorio;
	public float popCunha;
	public float popDaci;
	/// <summary>
	/// Copy of the in-scene character's value, taken before that frame's drift and bonus.
	/// </summary>
	public float popScene;

	/// <summary>
	/// Holds the InteraPop component whose depositou flag triggers the 10-point bonus.
	/// </summary>
	public GameObject InteraPop;
	public float tempoAtual;
	public float deltaTempo;
	public float tempoUltimaJogada;
	public float compara;
	/// <summary>
	/// Played while the saved in-scene popularity is below 30.
	/// </summary>
	public Animation statusBaixo;
	void Start(){
		
		// Partido's in-scene flags and Influencia.level are read here, so the seeding to 50 only
		// happens if they already hold their values when Start runs.
		IniciaPopPersonagens();
	}

	void OnApplicationQuit(){
		
	}

	void Update(){
		
		// Runs first so the threshold checks below read the value saved this frame.
		AtualizaPopPersonagens();
		// At exactly 30 both checks pass and Stop runs last, so the animation keeps playing only
		// while the value is strictly below 30.
		if(PlayerPrefs.GetFloat("PopularidadeNaScene")<= 30f){
			statusBaixo.Play();
		}
		if(PlayerPrefs.GetFloat("PopularidadeNaScene")>= 30f){
			statusBaixo.Stop();
		}
	}

	public void AtualizaPopPersonagens(){//atualiza a pop do que estiver na scene e faz o cálculo
			// All ten blocks follow the same steps for their own character; if more than one flag
			// is 1, every matching block runs and the last one decides the slider, the text and
			// PopularidadeNaScene.
			if (PartidoManager.GetComponent<Partido>().LulaDentroScene == 1 ){
			PlayerPrefs.SetFloat("PopularidadeNaScene",popLula);
			popScene = popLula;

			// The slider and text get the value from before this frame's change, so the display
			// trails the stored value by one frame.
			barraPop.maxValue=max_pop;
			barraPop.value=popLula;
			pop_txtUI.text=Mathf.Round(popLula).ToString();

			// At almaHonesta 0 the value only falls; at 1 it rises up to 51 and falls above it, so
			// it settles around 51. Example at 60 fps, almaHonesta 1, value 40: each frame adds
			// 0.5/60 ≈ 0.0083, reaching 51 after about 22 seconds.
			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popLula -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popLula <= 51){
				popLula += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popLula > 51){
				popLula -= Time.deltaTime * veloPerdaPop;
			}

			// Keeps the drifted value within 0 to 100 before any bonus is added.
			if(popLula <= 0){
				popLula = 0;
			}
			if(popLula > 100){
				popLula = 100;
			}
			// The bonus is added after the clamp and stops at max_pop. It adds 10 on every frame
			// that depositou is true.
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popLula = Mathf.Min(popLula + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeLula",popLula);
			}
			// Saved on every frame, bonus or not; PopularidadeNaScene is written again here with
			// the changed value, replacing the earlier write of the old one.
			PlayerPrefs.SetFloat("PopularidadeLula",popLula);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popLula);
		}
			// Same steps as the Lula block, saved under PopularidadeCiro.
			if (PartidoManager.GetComponent<Partido>().CiroDentroScene == 1 ){
			popScene = popCiro;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popCiro);

			barraPop.maxValue=max_pop;
			barraPop.value=popCiro;
			pop_txtUI.text=Mathf.Round(popCiro).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popCiro -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popCiro <= 51){
				popCiro += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popCiro > 51){
				popCiro -= Time.deltaTime * veloPerdaPop;
			}

			if(popCiro <= 0){
				popCiro = 0;
			}
			if(popCiro > 100){
				popCiro = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popCiro = Mathf.Min(popCiro + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeCiro",popCiro);
			}
			PlayerPrefs.SetFloat("PopularidadeCiro",popCiro);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popCiro);
		}
			// Same steps for Bolso, saved under PopularidadeBolso.
			if (PartidoManager.GetComponent<Partido>().BolsoDentroScene == 1 ){
			popScene = popBolso;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popBolso);

			barraPop.maxValue=max_pop;
			barraPop.value=popBolso;
			pop_txtUI.text=Mathf.Round(popBolso).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popBolso -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popBolso <= 51){
				popBolso += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popBolso > 51){
				popBolso -= Time.deltaTime * veloPerdaPop;
			}

			if(popBolso <= 0){
				popBolso = 0;
			}
			if(popBolso > 100){
				popBolso = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popBolso = Mathf.Min(popBolso + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeBolso",popBolso);
			}
			PlayerPrefs.SetFloat("PopularidadeBolso",popBolso);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popBolso);
		}
			// Same steps for Dilma, saved under PopularidadeDilma.
			if (PartidoManager.GetComponent<Partido>().DilmaDentroScene == 1 ){
			popScene = popDilma;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popDilma);

			barraPop.maxValue=max_pop;
			barraPop.value=popDilma;
			pop_txtUI.text=Mathf.Round(popDilma).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popDilma -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popDilma <= 51){
				popDilma += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popDilma > 51){
				popDilma -= Time.deltaTime * veloPerdaPop;
			}

			if(popDilma <= 0){
				popDilma = 0;
			}
			if(popDilma > 100){
				popDilma = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popDilma = Mathf.Min(popDilma + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeDilma",popDilma);
			}
			PlayerPrefs.SetFloat("PopularidadeDilma",popDilma);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popDilma);
		}
			// Same steps for Suplicy, saved under PopularidadeSuplicy.
			if (PartidoManager.GetComponent<Partido>().SuplicyDentroScene == 1 ){
			popScene = popSuplicy;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popSuplicy);

			barraPop.maxValue=max_pop;
			barraPop.value=popSuplicy;
			pop_txtUI.text=Mathf.Round(popSuplicy).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popSuplicy -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popSuplicy <= 51){
				popSuplicy += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popSuplicy > 51){
				popSuplicy -= Time.deltaTime * veloPerdaPop;
			}

			if(popSuplicy <= 0){
				popSuplicy = 0;
			}
			if(popSuplicy > 100){
				popSuplicy = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popSuplicy = Mathf.Min(popSuplicy + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeSuplicy",popSuplicy);
			}
			PlayerPrefs.SetFloat("PopularidadeSuplicy",popSuplicy);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popSuplicy);
		}
			// Same steps for Eneas, saved under PopularidadeEneas.
			if (PartidoManager.GetComponent<Partido>().EneasDentroScene == 1 ){
			popScene = popEneas;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popEneas);

			barraPop.maxValue=max_pop;
			barraPop.value=popEneas;
			pop_txtUI.text=Mathf.Round(popEneas).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popEneas -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popEneas <= 51){
				popEneas += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popEneas > 51){
				popEneas -= Time.deltaTime * veloPerdaPop;
			}

			if(popEneas <= 0){
				popEneas = 0;
			}
			if(popEneas > 100){
				popEneas = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popEneas = Mathf.Min(popEneas + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeEneas",popEneas);
			}
			PlayerPrefs.SetFloat("PopularidadeEneas",popEneas);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popEneas);
		}
			// Same steps for Dodorio, saved under PopularidadeDodorio.
			if (PartidoManager.GetComponent<Partido>().DodorioDentroScene == 1 ){
			popScene = popDodorio;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popDodorio);

			barraPop.maxValue=max_pop;
			barraPop.value=popDodorio;
			pop_txtUI.text=Mathf.Round(popDodorio).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popDodorio -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popDodorio <= 51){
				popDodorio += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popDodorio > 51){
				popDodorio -= Time.deltaTime * veloPerdaPop;
			}

			if(popDodorio <= 0){
				popDodorio = 0;
			}
			if(popDodorio > 100){
				popDodorio = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popDodorio = Mathf.Min(popDodorio + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeDodorio",popDodorio);
			}
			PlayerPrefs.SetFloat("PopularidadeDodorio",popDodorio);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popDodorio);
		}
			// Same steps for Haddard, saved under PopularidadeHaddard.
			if (PartidoManager.GetComponent<Partido>().HaddardDentroScene == 1 ){
			popScene = popHaddard;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popHaddard);

			barraPop.maxValue=max_pop;
			barraPop.value=popHaddard;
			pop_txtUI.text=Mathf.Round(popHaddard).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popHaddard -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popHaddard <= 51){
				popHaddard += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popHaddard > 51){
				popHaddard -= Time.deltaTime * veloPerdaPop;
			}

			if(popHaddard <= 0){
				popHaddard = 0;
			}
			if(popHaddard > 100){
				popHaddard = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popHaddard = Mathf.Min(popHaddard + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeHaddard",popHaddard);
			}
			PlayerPrefs.SetFloat("PopularidadeHaddard",popHaddard);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popHaddard);
		}
			// Same steps for Cunha, saved under PopularidadeCunha.
			if (PartidoManager.GetComponent<Partido>().CunhaDentroScene == 1 ){
			popScene = popCunha;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popCunha);

			barraPop.maxValue=max_pop;
			barraPop.value=popCunha;
			pop_txtUI.text=Mathf.Round(popCunha).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popCunha -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popCunha <= 51){
				popCunha += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popCunha > 51){
				popCunha -= Time.deltaTime * veloPerdaPop;
			}

			if(popCunha <= 0){
				popCunha = 0;
			}
			if(popCunha > 100){
				popCunha = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popCunha = Mathf.Min(popCunha + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeCunha",popCunha);
			}
			PlayerPrefs.SetFloat("PopularidadeCunha",popCunha);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popCunha);
		}
			// Same steps for Daci, saved under PopularidadeDaci.
			if (PartidoManager.GetComponent<Partido>().DaciDentroScene == 1 ){
			popScene = popDaci;
			PlayerPrefs.SetFloat("PopularidadeNaScene",popDaci);

			barraPop.maxValue=max_pop;
			barraPop.value=popDaci;
			pop_txtUI.text=Mathf.Round(popDaci).ToString();

			if(GetComponent<FichaLimpa>().almaHonesta == 0){
				popDaci -= Time.deltaTime * veloPerdaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popDaci <= 51){
				popDaci += Time.deltaTime * veloGanhaPop;
			}
			if(GetComponent<FichaLimpa>().almaHonesta == 1 && popDaci > 51){
				popDaci -= Time.deltaTime * veloPerdaPop;
			}

			if(popDaci <= 0){
				popDaci = 0;
			}
			if(popDaci > 100){
				popDaci = 100;
			}
			if (InteraPop.GetComponent<InteraPop>().depositou == true)//ganhando pop ao jogar
			{
				popDaci = Mathf.Min(popDaci + 10, max_pop);
				PlayerPrefs.SetFloat("PopularidadeDaci",popDaci);
			}
			PlayerPrefs.SetFloat("PopularidadeDaci",popDaci);
			PlayerPrefs.SetFloat("PopularidadeNaScene",popDaci);
		}

	}
		/// <summary>
		/// Seeds the ten popularity fields; called from Start, before the first Update.
		/// </summary>
		public void IniciaPopPersonagens(){

		// PlayerPrefs.GetFloat returns 0 for a key that was never saved, so a fresh game loads 0
		// for all ten.
		popLula = PlayerPrefs.GetFloat("PopularidadeLula");
		popBolso = PlayerPrefs.GetFloat("PopularidadeBolso");
		popCiro = PlayerPrefs.GetFloat("PopularidadeCiro");
		popDilma = PlayerPrefs.GetFloat("PopularidadeDilma");
		popEneas = PlayerPrefs.GetFloat("PopularidadeEneas");
		popSuplicy = PlayerPrefs.GetFloat("PopularidadeSuplicy");
		popHaddard = PlayerPrefs.GetFloat("PopularidadeHaddard");
		popDodorio = PlayerPrefs.GetFloat("PopularidadeDodorio");
		popCunha = PlayerPrefs.GetFloat("PopularidadeCunha");
		popDaci = PlayerPrefs.GetFloat("PopularidadeDaci");

		// Resets to 50 only for an in-scene character at Influencia level 1 or below with a saved
		// value of 1 or less. Example: a fresh save loads 0 at level 1 and becomes 50; 0.8 at
		// level 1 also becomes 50; 0 at level 2 stays 0.
		if (PartidoManager.GetComponent<Partido>().LulaDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popLula <= 1){
			popLula = 50;
		}
		if (PartidoManager.GetComponent<Partido>().CiroDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popCiro <= 1){
			popCiro = 50;
		}
		if (PartidoManager.GetComponent<Partido>().BolsoDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popBolso <= 1){
			popBolso = 50;
		}
		if (PartidoManager.GetComponent<Partido>().DilmaDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popDilma <= 1){
			popDilma = 50;
		}
		if (PartidoManager.GetComponent<Partido>().EneasDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popEneas <= 1){
			popEneas = 50;
		}
		if (PartidoManager.GetComponent<Partido>().SuplicyDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popSuplicy <= 1){
			popSuplicy = 50;
		}
		if (PartidoManager.GetComponent<Partido>().HaddardDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popHaddard <= 1){
			popHaddard = 50;
		}
		if (PartidoManager.GetComponent<Partido>().DodorioDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popDodorio <= 1){
			popDodorio = 50;
		}
		if (PartidoManager.GetComponent<Partido>().CunhaDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popCunha <= 1){
			popCunha = 50;
		}
		if (PartidoManager.GetComponent<Partido>().DaciDentroScene == 1 && GetComponent<Influencia>().level <= 1 && popDaci <= 1){
			popDaci = 50;
		}

	}
	/// <summary>
	/// Removes every PlayerPrefs key, including the debate, code and item unlock flags, not only
	/// the popularity values.
	/// </summary>
	public void deletePlayerPrefs(){
		PlayerPrefs.DeleteAll();
	}

}
