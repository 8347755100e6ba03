using UnityEngine;

/// <summary>
/// The player's budget, saved under "Verba".
/// </summary>
public class Verba : MonoBehaviour
{
	//Ganha a mesma verba de quando passa de level
	public void GanhaVerba()
	{
		PlayerPrefs.SetInt("Verba", PlayerPrefs.GetInt("Verba") + 30);
	}
}
