using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks influence and level for each candidate, saves them to PlayerPrefs, and turns influence
/// past the threshold into a level-up. Each frame, the first step drains influence and can take a
/// level away, and the second refreshes the UI for whichever candidates are flagged in the scene.
/// </summary>
public class Influencia : MonoBehaviour
{
	/// <summary>
	/// This field and minInflu are not read anywhere in this class; the per-candidate fields below
	/// hold the real values.
	/// </summary>
	public float influencia = 100;
	/// <summary>
	/// Starts at 100, but every active candidate block overwrites it from Cargos.maxInflu each
	/// frame.
	/// </summary>
	private float maxInflu = 100;
	private float minInflu;

	//Textos da UI
	public Text influ_txtUI;
	/// <summary>
	/// Shows "+ " and the rounded gap between the threshold and the current influence. With max 100
	/// and influence 62.4, it reads "+ 38".
	/// </summary>
	public Text maxinflu_txtUI;

	//Perda Influencia com tempo
	public float veloPerdaInflu;

	//Indicadores de level do player
	public int level;
	/// <summary>
	/// Not read in this class, so no level cap is applied here.
	/// </summary>
	public int max_level;
	public Text level_txtUI;

	//Indicadores do level dos outros players
	public int levelLula;
	public int levelCiro;
	public int levelBolso;
	public int levelDilma;
	public int levelSuplicy;
	public int levelEneas;
	public int levelHaddard;
	public int levelDodorio;
	public int levelCunha;
	public int levelDaci;
	/// <summary>
	/// Not read in this class.
	/// </summary>
	public int levelScene;



	//Indice pra sabe qual a influencia do player q esta na cena
	private int indiceInfluPersonagens;

	//Output das variaveis nas caixas da cena
	public GameObject PartidoManager;
	/// <summary>
	/// Must have Alertas and EfeitosSonoros components; every alert and level-up sound is raised by
	/// setting a flag on them to 1.
	/// </summary>
	public GameObject GameManager;

	//Gameobject que tem o sistema de vida pra receber bonus de influ
	public GameObject InteraInflu;

	//variavel pra ganhar influ
	public bool ganhouInflu;

	//Barra de Influ do Player
	public Slider barraInflu;

	//variaveis pra pegar os valores persistidos
	public float influLula;
	/// <summary>
	/// Loaded from PlayerPrefs in IniciaInflu. Keys that were never saved read as 0, so a new game
	/// starts every candidate at 0 influence and level 0.
	/// </summary>
	public float influCiro;
	public float influBolso;
	public float influDilma;
	public float influSuplicy;
	public float influEneas;
	public float influHaddard;
	public float influDodorio;
	public float influCunha;
	public float influDaci;

	//Popularidade
	private float perdaPop;

	//Controla se Player Subiu, Desceu ou ficou de level
	private int tempLevel;	
	/// <summary>
	/// Popularity rounded to an int, so the exact check against 10 fires for any value from 9.5 up
	/// to just under 10.5.
	/// </summary>
	private int tempPop;

	//Verificador de level pra atualizar methodos externos
	public int i;
	public bool passouLevel;
	/// <summary>
	/// Stays true on every frame where rounded popularity equals 10. Any other value clears it, so
	/// the alert can fire again the next time popularity returns to 10.
	/// </summary>
	public bool perdeuLevel;

	/// <summary>
	/// The saved values must be loaded before the first Update, or the first frame would overwrite
	/// the saved data with zeros.
	/// </summary>
	void Start ()
	{
		//Inicia persistencia
		IniciaInflu();
	}

	// Update is called once per frame
	void Update ()
	{
		//Chama os methodos
		PerdaInflu();
		// Runs after the drain. The drain therefore uses the candidate index left by the previous
		// frame's AtualizaInflu, and on the very first frame that index is its default of 0
		// (Lula).
		AtualizaInflu();
	}

	/// <summary>
	/// Queues a +10 bonus. Only the first active candidate block in AtualizaInflu consumes it, and
	/// that block resets the flag.
	/// </summary>
	public void GanhaInflu()
	{
		// The flag stays set until some candidate block is active in the scene, so a bonus earned
		// with no active candidate carries over.
		ganhouInflu = true;
	}

	//Perde influ
	public void PerdaInflu()
	{
		//Se as quest estiverem concluídas ele começa a perder a influ
		if (this.gameObject.GetComponent<FichaLimpa>().cpi == 1)
		{
			// The drain rate is 0.3 influence per second, because it is scaled by Time.deltaTime.
			// Over 60 seconds that removes 18 influence.
			veloPerdaInflu = 0.3f;

			// Picks the candidate from indiceInfluPersonagens, which AtualizaInflu sets. Only that
			// one candidate drains; the others keep their values.
			switch (indiceInfluPersonagens)
			{
				//PERSONAGEM Lula
				case 0:

					// Nothing floors the value here. AtualizaInflu clamps it to 0 afterwards, in
					// the same frame.
					influLula = influLula - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popLula);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Set before the guarded penalty, so the low-popularity alert repeats each
						// time popularity comes back to 10. The level itself drops only while i is
						// below 1.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuLula", Mathf.Max(levelLula-1, 0));
						
						// The saved "LevelLula" and the field levelLula both drop, so the next
						// level-up counts from the lowered level.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelLula", PlayerPrefs.GetInt("LevelPerdeuLula"));
							levelLula = PlayerPrefs.GetInt("LevelPerdeuLula");
							// Blocks further level losses until the next level-up resets i to 0.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// Cases 1 to 9 repeat this same pattern for the other candidates, each with
					// its own popularity field and PlayerPrefs keys.
					break;

				//PERSONAGEM Ciro
				case 1:

					// Same drain as case 0, applied to Ciro.
					influCiro = influCiro - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popCiro);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// The Max in the next line keeps the stored level non-negative. Level 3
						// stores 2, and level 0 stores 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuCiro", Mathf.Max(levelCiro-1, 0));

						// Shares the single counter i with every other candidate, so a loss taken
						// here also blocks losses for the others until any candidate levels up.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelCiro", PlayerPrefs.GetInt("LevelPerdeuCiro"));
							levelCiro = PlayerPrefs.GetInt("LevelPerdeuCiro");
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// Ends case 1.
					break;

				//PERSONAGEM Bolso
				case 2:

					// Same drain as case 0, applied to Bolso.
					influBolso = influBolso - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popBolso);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Same one-alert-per-dip rule as case 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuBolso", Mathf.Max(levelBolso-1, 0));
						
						// Same single-loss guard, using the shared counter i.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelBolso", PlayerPrefs.GetInt("LevelPerdeuBolso"));
							levelBolso = PlayerPrefs.GetInt("LevelPerdeuBolso");
							// Blocks further losses until the next level-up.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// Ends case 2.
					break;

				//PERSONAGEM Dilma
				case 3:

					// Same drain as case 0, applied to Dilma.
					influDilma = influDilma - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popDilma);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Same one-alert-per-dip rule as case 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuDilma", Mathf.Max(levelDilma-1, 0));
						
						// Same single-loss guard, using the shared counter i.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelDilma", PlayerPrefs.GetInt("LevelPerdeuDilma"));
							levelDilma = PlayerPrefs.GetInt("LevelPerdeuDilma");
							// Blocks further losses until the next level-up.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// Ends case 3.
					break;

				//PERSONAGEM Suplicy		
				case 4:

					// Same drain as case 0, applied to Suplicy.
					influSuplicy = influSuplicy - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popSuplicy);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Same one-alert-per-dip rule as case 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuSuplicy", Mathf.Max(levelSuplicy-1, 0));
						
						// Same single-loss guard, using the shared counter i.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelSuplicy", PlayerPrefs.GetInt("LevelPerdeuSuplicy"));
							levelSuplicy = PlayerPrefs.GetInt("LevelPerdeuSuplicy");
							// Blocks further losses until the next level-up.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// Ends case 4.
					break;

				//PERSONAGEM Eneas
				case 5:

					// Same drain as case 0, applied to Eneas.
					influEneas = influEneas - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popEneas);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Same one-alert-per-dip rule as case 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuEneas", Mathf.Max(levelEneas-1, 0));
						
						// Same single-loss guard, using the shared counter i.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelEneas", PlayerPrefs.GetInt("LevelPerdeuEneas"));
							levelEneas = PlayerPrefs.GetInt("LevelPerdeuEneas");
							// Blocks further losses until the next level-up.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// Ends case 5.
					break;

				//PERSONAGEM Dodório
				case 6:	

					// Same drain as case 0, applied to Dodorio.
					influDodorio = influDodorio - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popDodorio);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Same one-alert-per-dip rule as case 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuDodorio", Mathf.Max(levelDodorio-1, 0));
						
						// Same single-loss guard, using the shared counter i.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelDodorio", PlayerPrefs.GetInt("LevelPerdeuDodorio"));
							levelDodorio = PlayerPrefs.GetInt("LevelPerdeuDodorio");
							// Blocks further losses until the next level-up.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// Ends case 6.
					break;

				//PERSONAGEM Haddard
				case 7:

					// Same drain as case 0, applied to Haddard.
					influHaddard = influHaddard - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popHaddard);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Same one-alert-per-dip rule as case 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuHaddard", Mathf.Max(levelHaddard-1, 0));
						
						// Same single-loss guard, using the shared counter i.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelHaddard", PlayerPrefs.GetInt("LevelPerdeuHaddard"));
							levelHaddard = PlayerPrefs.GetInt("LevelPerdeuHaddard");
							// Blocks further losses until the next level-up.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// Ends case 7.
					break;

				//PERSONAGEM Cunha
				case 8:

					// Same drain as case 0, applied to Cunha.
					influCunha = influCunha - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popCunha);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Same one-alert-per-dip rule as case 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuCunha", Mathf.Max(levelCunha-1, 0));
						
						// Same single-loss guard, using the shared counter i.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelCunha", PlayerPrefs.GetInt("LevelPerdeuCunha"));
							levelCunha = PlayerPrefs.GetInt("LevelPerdeuCunha");
							// Blocks further losses until the next level-up.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;
	 
					// Ends case 8.
					break;

				//PERSONAGEM Daci
				case 9:

					// Same drain as case 0, applied to Daci.
					influDaci = influDaci - (Time.deltaTime * veloPerdaInflu);

					//Transforma a popularidade em int pra ver qual valor ela ta
					tempPop = (int) Mathf.Round(this.gameObject.GetComponent<Popularidade>().popDaci);
					
					//Se a popularidade do personagem chegar a 10, ele perde level
					if (tempPop == 10 & perdeuLevel == false)		
					{
						//Chama o method pra aparecer alerta
						this.GameManager.GetComponent<Alertas>().alertaPopBaixo = 1;

						// Same one-alert-per-dip rule as case 0.
						perdeuLevel = true;

						//Pega level que perdeu
						PlayerPrefs.SetInt("LevelPerdeuDaci", Mathf.Max(levelDaci-1, 0));
						
						// Same single-loss guard, using the shared counter i.
						if (i < 1)						
						{
							//Seta o level perdido
							PlayerPrefs.SetInt("LevelDaci", PlayerPrefs.GetInt("LevelPerdeuDaci"));
							levelDaci = PlayerPrefs.GetInt("LevelPerdeuDaci");
							// Blocks further losses until the next level-up.
							i++;
							//Perde o rank
							this.gameObject.GetComponent<FichaLimpa>().fichaLimpa -= 10;
							//Aciona o alerta
							this.GameManager.gameObject.GetComponent<Alertas>().alertaPerdeuLevel = 1;
						}
					} else if (tempPop != 10) perdeuLevel = false;

					// An index outside 0 to 9 matches no case, and no candidate drains.
					break;
			}
		}

		//Zera a velocidade de perda depois de aplicar
		if (this.gameObject.GetComponent<FichaLimpa>().cpi == 1)		
			veloPerdaInflu = 0;	
	}

	/// <summary>
	/// Each candidate flagged in the scene through Partido updates the shared UI and the drain
	/// index in turn. If several are flagged, the last block checked wins the UI and the index.
	/// </summary>
	public void AtualizaInflu()
	{
		//lula
		if (PartidoManager.GetComponent<Partido>().LulaDentroScene == 1)
		{
			//Indice pra entrar na case certo
			indiceInfluPersonagens = 0;
	
			//Guarda o level que o personagem ta atualmente
			PlayerPrefs.SetInt("LevelIndice", levelLula);

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelLula.ToString();
			// The UI is written before the clamp below, so a value that has just gone negative
			// shows as negative for one frame.
			influ_txtUI.text = Mathf.Round(influLula).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influLula);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar gets the value before the level-up check, so for one frame it can show full
			// before it resets.
			barraInflu.value = influLula;

			//Se a influ ou o level der menor q 0 ela zera
			if(levelLula <= 0)
				levelLula = 0;

			// The clamp happens before the threshold check, so the drain can never push influence
			// below 0 across frames.
			if(influLula <= 0)
				influLula = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influLula >= maxInflu)
			{
				// Any excess over the threshold is discarded. With max 100 and influence 105, the
				// new value is 0, not 5.
				influLula = 0;
				// The level rises by at most one per frame, however far the threshold was passed.
				levelLula ++;
				level_txtUI.text = "LVL: " + levelLula.ToString();

				//Aciona alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;
				
				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Set o level na persistencia
				PlayerPrefs.SetInt("LevelLula", levelLula);

				//Set da variavel q ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelLula);

				// Re-arms the level-loss penalty in PerdaInflu.
				i = 0;
				//Incrementa o rank do player
				this.GetComponent<FichaLimpa>().fichaLula += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Added after the threshold check, so a bonus that crosses the threshold causes
				// the level-up on the next frame. The bonus is added again on every frame that
				// somaVida stays at 300.
				influLula = influLula + 50;

				//Set da influ no persistencia
				PlayerPrefs.SetFloat("InfluLula", influLula);
			}


			//Ganha influ pela interação social
			if (ganhouInflu == true)
			{
				// This also comes after the threshold check, so reaching the threshold through
				// this bonus levels up on the next frame.
				influLula = influLula + 10;

				//Set da influ na persistencia
				PlayerPrefs.SetFloat("InfluLula", influLula);

				//Desliga o bonus
				ganhouInflu = false;

				//Set no txt
				influ_txtUI.text = Mathf.Round(influLula).ToString();
			}

			//Guarda a influ desse personagem	
			PlayerPrefs.SetFloat("InfluLula", influLula);
		}

		//Ciro
		if (PartidoManager.GetComponent<Partido>().CiroDentroScene == 1)
		{
			//Indice pra entrar na case certo
			indiceInfluPersonagens = 1;
			
			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelCiro);

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelCiro.ToString();
			// Same order as the Lula block: display first, then clamp, then threshold, then
			// bonuses.
			influ_txtUI.text = Mathf.Round(influCiro).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;
			
			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influCiro);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			barraInflu.value = influCiro;

			//Se a influ ou o level der menor q 0 ela zera
			if(levelCiro <= 0)
				levelCiro = 0;

			if (influCiro <= 0)
				influCiro = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influCiro >= maxInflu)
			{
				// Excess over the threshold is discarded, as in the Lula block.
				influCiro = 0;
				levelCiro ++;

				//Aciona alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;
				
				//Aciona som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o level na persitencia
				PlayerPrefs.SetInt("LevelCiro", levelCiro);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelCiro);

				// Re-arms the shared level-loss guard.
				i = 0;

				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaCiro += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Guarda influ na persistencia
			PlayerPrefs.SetFloat("InfluCiro", influCiro);

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influCiro = influCiro + 50;
				
				//Guarda a influ no persistencia
				PlayerPrefs.SetFloat("InfluCiro", influCiro);
			}

			//Ganha influ pela interação social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag, so later blocks in this frame do not see it.
				influCiro = influCiro + 10;

				//Guarda a influ no persistencia
				PlayerPrefs.SetFloat("InfluCiro", influCiro);

				//Desativa o bonus			
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influCiro).ToString();
			}

			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelCiro);
		}

		//Bolso
		if (PartidoManager.GetComponent<Partido>().BolsoDentroScene == 1)
		{
			//Indice pra entrar na case certo
			indiceInfluPersonagens = 2;

			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelBolso);

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelBolso.ToString();
			// Same order as the Lula block: the "+" text and the bar use the refreshed maxInflu.
			influ_txtUI.text = Mathf.Round(influBolso).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influBolso);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar uses the refreshed maxInflu, as the text above does.
			barraInflu.value = influBolso;

			//Se a influ ou o level der menor q 0 ela zera
			if(levelBolso <= 0)
				levelBolso = 0;

			// Clamps to 0 before the threshold check.
			if (influBolso <= 0)
				influBolso = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influBolso >= maxInflu)
			{
				// Excess over the threshold is discarded.
				influBolso = 0;
				levelBolso ++;

				//Aciona o alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;

				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o level na persistencia
				PlayerPrefs.SetInt("LevelBolso", levelBolso);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelBolso);

				// Re-arms the shared level-loss guard.
				i = 0;

				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaBolso += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Guarda a influ na persistencia
			PlayerPrefs.SetFloat("InfluBolso", influBolso);

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influBolso = influBolso + 50;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluBolso", influBolso);
			}

			//Ganha influ pela itneração social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag.
				influBolso = influBolso + 10;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluBolso", influBolso);

				//Desativa o bonus
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influBolso).ToString();
			}

			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelBolso);
		}

		//Dilma
		if (PartidoManager.GetComponent<Partido>().DilmaDentroScene == 1)
		{
			//Indice pra entrar na case certo
			indiceInfluPersonagens = 3;

			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelDilma);

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelDilma.ToString();
			// The "+" text is built from the refreshed maxInflu, as in the Lula block.
			influ_txtUI.text = Mathf.Round(influDilma).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influDilma);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar uses the refreshed maxInflu.
			barraInflu.value = influDilma;

			//Se a influ ou o level der menor q 0 ela zera
			if(levelDilma <= 0)
				levelDilma = 0;

			// Clamps to 0 before the threshold check.
			if (influDilma <= 0)
				influDilma = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influDilma >= maxInflu)
			{
				// Excess over the threshold is discarded.
				influDilma = 0;
				levelDilma ++;

				//Aciona o alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;

				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o level na persistencia
				PlayerPrefs.SetInt("LevelDilma", levelDilma);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelDilma);

				// Re-arms the shared level-loss guard.
				i = 0;

				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaDilma += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Guarda a influ na persistencia
			PlayerPrefs.SetFloat("InfluDilma", influDilma);

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influDilma = influDilma + 50;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluDilma", influDilma);
			}

			//Ganha influ pela itneração social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag.
				influDilma = influDilma + 10;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluDilma", influDilma);

				//Desativa o bonus
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influDilma).ToString();
			}

			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelDilma);
		}

		//Suplicy
		if (PartidoManager.GetComponent<Partido>().SuplicyDentroScene == 1)
		{			
			//Indice pra entrar na case certo
			indiceInfluPersonagens = 4;

			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelSuplicy);

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelSuplicy.ToString();
			// The "+" text is built from the refreshed maxInflu, as in the Lula block.
			influ_txtUI.text = Mathf.Round(influSuplicy).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influSuplicy);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar uses the refreshed maxInflu.
			barraInflu.value = influSuplicy;

			//Se a influ ou o level der menor q 0 ela zera
			if(levelSuplicy <= 0)
				levelSuplicy = 0;

			// Clamps to 0 before the threshold check.
			if (influSuplicy <= 0)
				influSuplicy = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influSuplicy >= maxInflu)
			{
				// Excess over the threshold is discarded.
				influSuplicy = 0;
				levelSuplicy ++;

				//Aciona o alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;

				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o level na persistencia
				PlayerPrefs.SetInt("LevelSuplicy", levelSuplicy);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelSuplicy);

				// Re-arms the shared level-loss guard.
				i = 0;

				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaSuplicy += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influSuplicy = influSuplicy + 50;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluSuplicy", influSuplicy);
			}
			
			//Ganha influ pela itneração social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag.
				influSuplicy = influSuplicy + 10;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluSuplicy", influSuplicy);

				//Desativa o bonus
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influSuplicy).ToString();
			}

			//Guarda a influ na persistencia
			PlayerPrefs.SetFloat("InfluSuplicy", influSuplicy);

			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelSuplicy);
		}

		//Eneas
		if (PartidoManager.GetComponent<Partido>().EneasDentroScene == 1)
		{			
			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelEneas);

			//Indice pra entrar na case certo
			indiceInfluPersonagens = 5;

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelEneas.ToString();
			// The "+" text is built from the refreshed maxInflu, as in the Lula block.
			influ_txtUI.text = Mathf.Round(influEneas).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu; 

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influEneas);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar uses the refreshed maxInflu.
			barraInflu.value = influEneas;

			//Se a influ ou o level der menor q 0 ela zera
			if(levelEneas <= 0)
				levelEneas = 0;

			// Clamps to 0 before the threshold check.
			if (influEneas <= 0)
				influEneas = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influEneas >= maxInflu)
			{
				// Excess over the threshold is discarded.
				influEneas = 0;
				levelEneas ++;

				//Aciona o alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;

				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o level na persistencia
				PlayerPrefs.SetInt("LevelEneas", levelEneas);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelEneas);

				// Re-arms the shared level-loss guard.
				i = 0;

				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaEneas += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Guarda a influ na persistencia
			PlayerPrefs.SetFloat("InfluEneas", influEneas);

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influEneas = influEneas + 50;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluEneas", influEneas);
			}

			//Ganha influ pela itneração social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag.
				influEneas = influEneas + 10;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluEneas", influEneas);

				//Desativa o bonus
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influEneas).ToString();
			}

			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelEneas);
		}

		//Dodorio
		if (PartidoManager.GetComponent<Partido>().DodorioDentroScene == 1)
		{			
			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelDodorio);

			//Indice pra entrar na case certo
			indiceInfluPersonagens = 6;

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelDodorio.ToString();
			// The "+" text is built from the refreshed maxInflu, as in the Lula block.
			influ_txtUI.text = Mathf.Round(influDodorio).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influDodorio);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar uses the refreshed maxInflu.
			barraInflu.value = influDodorio;

			//Se a influ ou o level der menor q 0 ela zera
			if(levelDodorio <= 0)
				levelDodorio = 0;

			// Clamps to 0 before the threshold check.
			if (influDodorio <= 0)
				influDodorio = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influDodorio >= maxInflu)
			{
				// Excess over the threshold is discarded.
				influDodorio = 0;
				levelDodorio ++;

				//Aciona o alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;

				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o level na persistencia
				PlayerPrefs.SetInt("LevelDodorio", levelDodorio);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelDodorio);

				// Re-arms the shared level-loss guard.
				i = 0;

				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaDodorio += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Guarda a influ na persistencia
			PlayerPrefs.SetFloat("InfluDodorio", influDodorio);

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influDodorio = influDodorio + 50;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluDodorio", influDodorio);
			}

			//Ganha influ pela itneração social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag.
				influDodorio = influDodorio + 10;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluDodorio", influDodorio);

				//Desativa o bonus
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influDodorio).ToString();
			}
				
			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelDodorio);
		}

		//Haddard
		if (PartidoManager.GetComponent<Partido>().HaddardDentroScene == 1)
		{					
			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelHaddard);

			//Indice pra entrar na case certo
			indiceInfluPersonagens = 7;

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelHaddard.ToString();
			// The "+" text is built from the refreshed maxInflu, as in the Lula block.
			influ_txtUI.text = Mathf.Round(influHaddard).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influHaddard);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar uses the refreshed maxInflu.
			barraInflu.value = influHaddard;

			//Se a influ ou o level der menor q 0 ela zera
			if(levelHaddard <= 0)
				levelHaddard = 0;

			// Clamps to 0 before the threshold check.
			if (influHaddard <= 0)
				influHaddard = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influHaddard >= maxInflu)
			{
				// Excess over the threshold is discarded.
				influHaddard = 0;
				levelHaddard ++;

				//Aciona o alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;

				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o level na persistencia
				PlayerPrefs.SetInt("LevelHaddard", levelHaddard);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelHaddard);

				// Re-arms the shared level-loss guard.
				i = 0;

				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaHaddard += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Guarda a influ na persistencia
			PlayerPrefs.SetFloat("InfluHaddard", influHaddard);

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influHaddard = influHaddard + 50;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluHaddard", influHaddard);
			}

			//Ganha influ pela itneração social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag.
				influHaddard = influHaddard + 10;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluHaddard", influHaddard);

				//Desativa o bonus
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influHaddard).ToString();
			}

			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelHaddard);
		}

		//Cunha
		if (PartidoManager.GetComponent<Partido>().CunhaDentroScene == 1)
		{												
			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelCunha);

			//Indice pra entrar na case certo
			indiceInfluPersonagens = 8;

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelCunha.ToString();
			// The "+" text is built from the refreshed maxInflu, as in the Lula block.
			influ_txtUI.text = Mathf.Round(influCunha).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influCunha);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar uses the refreshed maxInflu.
			barraInflu.value = influCunha;

			//Se a influ ou o level der menor q 0 ela zera
			if (influCunha <= 0)
				influCunha = 0;

			// The order of the two clamps does not matter, because both run before the threshold
			// check.
			if(levelCunha <= 0)
				levelCunha = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influCunha >= maxInflu)
			{
				// Excess over the threshold is discarded.
				influCunha = 0;
				levelCunha ++;

				//Aciona o alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;

				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o level na persistencia
				PlayerPrefs.SetInt("LevelCunha", levelCunha);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelCunha);

				// Re-arms the shared level-loss guard.
				i = 0;

				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaCunha += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));

			}

			//atualiza a influ na persistencia que ta no gameobj atual
			PlayerPrefs.SetFloat("InfluCunha", influCunha);

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influCunha = influCunha + 50;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluCunha", influCunha);
			}

			//Ganha influ pela itneração social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag.
				influCunha = influCunha + 10;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluCunha", influCunha);

				//Desliga o bonus
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influCunha).ToString();
			}

			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelCunha);
		}


		//Daci
		if (PartidoManager.GetComponent<Partido>().DaciDentroScene == 1)
		{			
			//Guarda o level que o personagem ta
			PlayerPrefs.SetInt("LevelIndice", levelDaci);

			//Indice pra entrar na case certo
			indiceInfluPersonagens = 9;

			//Set no txt o level e a influ
			level_txtUI.text = "LVL: " + levelDaci.ToString();
			// The "+" text is built from the refreshed maxInflu, as in the Lula block.
			influ_txtUI.text = Mathf.Round(influDaci).ToString();

			//Pega a max influ do this gameobj
			maxInflu = this.gameObject.GetComponent<Cargos>().maxInflu;

			//Mostra na ui quanto de influencia o player ta ganhando e o quanto falta pra passar de level
			maxinflu_txtUI.text = "+ " + System.Math.Round(maxInflu - influDaci);

			//Seta a barra de influ
			barraInflu.maxValue = maxInflu;
			// The bar uses the refreshed maxInflu.
			barraInflu.value = influDaci;

			//Se a influ ou o level der menor q 0 ela zera
			if (influDaci <= 0)
				influDaci = 0;

			// Both clamps run before the threshold check.
			if(levelDaci <= 0)
				levelDaci = 0;

			//Se de maior que maxinflu ela zera e o level incrementa
			if(influDaci >= maxInflu)
			{
				// Excess over the threshold is discarded.
				influDaci = 0;
				levelDaci ++;
				
				//Aciona o alerta
				this.GameManager.GetComponent<Alertas>().alertaPassouLevel = 1;

				//Aciona o som
				this.GameManager.GetComponent<EfeitosSonoros>().passouLevel = 1;

				//Seta o dado na persistencia
				PlayerPrefs.SetInt("LevelDaci", levelDaci);

				//Seta o dado off level que ta no gameobj atual
				PlayerPrefs.SetInt("LevelIndice", levelDaci);

				// Re-arms the shared level-loss guard.
				i = 0;
				
				//Incrementa o rank do player
				this.gameObject.GetComponent<FichaLimpa>().fichaDaci += 10;

				//Ganha Verba ao passar de level
				PlayerPrefs.SetInt("Verba", (PlayerPrefs.GetInt("Verba")+30));
			}

			//Guarda a influa na persistencia
			PlayerPrefs.SetFloat("InfluDaci", influDaci);

			//Se a variavel for igual a 300 significa que o player ganhou um beneficio ao tirar 90 HP ou mais do chefão
			//pra tirar o tanto de hp eles devem comprar esse beneficio da loja
			if (this.InteraInflu.GetComponent<InteraInflu>().somaVida == 300)
			{
				// Repeats on every frame that somaVida stays at 300.
				influDaci = influDaci + 50;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluDaci", influDaci);
				
			}

			//Ganha influ pela itneração social
			if (ganhouInflu == true)
			{
				// Consumes the shared bonus flag.
				influDaci = influDaci + 10;

				//Guarda a influ na persistencia
				PlayerPrefs.SetFloat("InfluDaci", influDaci);

				//Desliga o bonus
				ganhouInflu = false;

				//Set o txt
				influ_txtUI.text = Mathf.Round(influDaci).ToString();
			}

			//Guarda o level desse personagem
			PlayerPrefs.SetInt("LevelIndice", levelDaci);
		}
	}

	//Faz load da persistencia e seta nas variaveis
	public void IniciaInflu()
	{
		// Missing keys read as 0, so a fresh save starts every candidate at 0 influence and level
		// 0.
		influLula = PlayerPrefs.GetFloat("InfluLula");
		levelLula = PlayerPrefs.GetInt("LevelLula");

		influCiro = PlayerPrefs.GetFloat("InfluCiro");
		levelCiro = PlayerPrefs.GetInt("LevelCiro");

		influBolso = PlayerPrefs.GetFloat("InfluBolso");
		levelBolso = PlayerPrefs.GetInt("LevelBolso");
		
		influDilma = PlayerPrefs.GetFloat("InfluDilma");
		levelDilma = PlayerPrefs.GetInt("LevelDilma");
		
		influEneas = PlayerPrefs.GetFloat("InfluEneas");
		levelEneas = PlayerPrefs.GetInt("LevelEneas");

		influSuplicy = PlayerPrefs.GetFloat("InfluSuplicy");
		levelSuplicy = PlayerPrefs.GetInt("LevelSuplicy");
		
		influDodorio = PlayerPrefs.GetFloat("InfluDodorio");
		levelDodorio = PlayerPrefs.GetInt("LevelDodorio");
		
		influHaddard = PlayerPrefs.GetFloat("InfluHaddard");
		levelHaddard = PlayerPrefs.GetInt("LevelHaddard");
		
		influCunha = PlayerPrefs.GetFloat("InfluCunha");
		levelCunha = PlayerPrefs.GetInt("LevelCunha");

		influDaci = PlayerPrefs.GetFloat("InfluDaci");
		levelDaci = PlayerPrefs.GetInt("LevelDaci");
	}

	//Destroy os data do persist
	public void deletePlayerPrefs()		
	{
		// Clears every PlayerPrefs key, including "Verba" and the level-loss keys, not only the
		// ones this class writes.
		PlayerPrefs.DeleteAll();		
	}	
}
