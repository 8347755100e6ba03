using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps MeuPartido, the names of the candidates whose "DentroScene" flag is 1, filled on waking
/// and refreshed every frame. GameManager reads its count for the party tips.
/// </summary>
public class SelecaoPersonagens : MonoBehaviour
{
	public List<string> MeuPartido = new List<string>();

	string[] personagens = { "Lula", "Ciro", "Bolso", "Dilma", "Suplicy", "Eneas", "Dodorio", "Haddard", "Cunha", "Daci" };

	void Awake()
	{
		Update();
	}

	void Update()
	{
		MeuPartido.Clear();
		foreach (string nome in personagens)
		{
			if (PlayerPrefs.GetInt(nome + "DentroScene") == 1)
			{
				MeuPartido.Add(nome);
			}
		}
	}
}
