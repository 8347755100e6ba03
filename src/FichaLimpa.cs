using UnityEngine;

/// <summary>
/// Tracks the Ficha Limpa (clean record, 0 to 100) of each candidate, saved under "Ficha" plus the
/// candidate name. The candidate that Partido flags as in the scene loses it per second, gains 10
/// for each InteraFicha deposit, and sets the CPI (below 10) and Alma Honesta (above 90) states.
/// </summary>
public class FichaLimpa : MonoBehaviour
{
	//Ficha do personagem na scene; Influencia muda esse valor quando perde level
	public float fichaLimpa;

	public float fichaLula, fichaCiro, fichaBolso, fichaDilma, fichaSuplicy, fichaEneas, fichaDodorio, fichaHaddard, fichaCunha, fichaDaci;

	public int cpi;
	public int almaHonesta;

	public float veloPerdaFicha = 0.07f;

	public GameObject PartidoManager;
	public GameObject InteraFicha;
	public GameObject GameManager;

	//Valor de fichaLimpa que esta classe escreveu por ultimo, pra saber o quanto Influencia mudou
	float fichaEscrita;
	bool fichaBaixa, fichaAlta;

	string[] nomes = { "Lula", "Ciro", "Bolso", "Dilma", "Suplicy", "Eneas", "Dodorio", "Haddard", "Cunha", "Daci" };

	void Start()
	{
		FichaInicial();
	}

	//Carrega a ficha de todos; quem nunca foi salvo começa com 50
	public void FichaInicial()
	{
		for (int i = 0; i < nomes.Length; i++)
		{
			Ficha(i) = PlayerPrefs.GetFloat("Ficha" + nomes[i], 50);
		}
	}

	void Update()
	{
		Partido partido = PartidoManager.GetComponent<Partido>();
		int[] dentroScene = { partido.LulaDentroScene, partido.CiroDentroScene, partido.BolsoDentroScene, partido.DilmaDentroScene, partido.SuplicyDentroScene,
			partido.EneasDentroScene, partido.DodorioDentroScene, partido.HaddardDentroScene, partido.CunhaDentroScene, partido.DaciDentroScene };

		for (int i = 0; i < nomes.Length; i++)
		{
			if (dentroScene[i] == 1)
			{
				AtualizaFicha(nomes[i], ref Ficha(i));
			}
		}
	}

	void AtualizaFicha(string nome, ref float ficha)
	{
		//O que Influencia tirou de fichaLimpa cai na ficha do personagem
		ficha += fichaLimpa - fichaEscrita;
		ficha -= Time.deltaTime * veloPerdaFicha;

		//Ganha ficha ao depositar verba
		if (InteraFicha.GetComponent<InteraFicha>().depositou == true)
		{
			ficha += 10;
		}

		if (ficha < 0)
			ficha = 0;
		if (ficha > 100)
			ficha = 100;

		fichaLimpa = ficha;
		fichaEscrita = ficha;
		cpi = ficha < 10 ? 1 : 0;
		almaHonesta = ficha > 90 ? 1 : 0;

		PlayerPrefs.SetFloat("Ficha" + nome, ficha);
		PlayerPrefs.SetFloat("FichaNaScene", ficha);
		PlayerPrefs.SetInt("CPI", cpi);
		PlayerPrefs.SetInt("AlmaHonesta", almaHonesta);

		//Alertas: uma vez cada vez que a ficha cai a 20 ou sobe a 90
		Alertas alertas = GameManager.GetComponent<Alertas>();
		alertas.fichaNaScene = ficha;
		if (ficha <= 20 && !fichaBaixa)
			alertas.alertaFichaBaixo = 1;
		if (ficha >= 90 && !fichaAlta)
			alertas.alertaFichaAlto = 1;
		fichaBaixa = ficha <= 20;
		fichaAlta = ficha >= 90;
	}

	ref float Ficha(int indice)
	{
		switch (indice)
		{
			case 0: return ref fichaLula;
			case 1: return ref fichaCiro;
			case 2: return ref fichaBolso;
			case 3: return ref fichaDilma;
			case 4: return ref fichaSuplicy;
			case 5: return ref fichaEneas;
			case 6: return ref fichaDodorio;
			case 7: return ref fichaHaddard;
			case 8: return ref fichaCunha;
			default: return ref fichaDaci;
		}
	}
}
