using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Shows or hides the lock overlays every frame from the stored flags, where 0 means locked and 1
/// means unlocked, as GameManager.DesblockMenus writes them.
/// </summary>
public class BlockMenus : MonoBehaviour
{


	public GameObject blockVerba;

	public GameObject blockDebates;

	public GameObject blockItens;

	public void Update()
	{
		// Runs before DesbloqueiaMenus, so a flag changed in this frame is shown on the next
		// frame.
		VerificaDesblock();
		DesbloqueiaMenus();

	}

	public void DesbloqueiaMenus()
	{
		// Debates and items unlock only while the level index is exactly 4, and verba only at
		// exactly 2; skipping past those values never sets the flag here.
		if(PlayerPrefs.GetInt("LevelIndice") == 4)
		{
			PlayerPrefs.SetInt("BlockDebates", 1);
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 4)
		{
			PlayerPrefs.SetInt("BlockItens", 1);
		}

		if(PlayerPrefs.GetInt("LevelIndice") == 2)
		{
			PlayerPrefs.SetInt("BlockVerba", 1);
		}
	}

	public void VerificaDesblock()
	{
		// A flag value other than 0 or 1 leaves the overlay in its current state.
		if(PlayerPrefs.GetInt("BlockVerba") == 0)
		{
			blockVerba.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("BlockVerba") == 1)
		{
			blockVerba.gameObject.SetActive(false);
		}


		if(PlayerPrefs.GetInt("BlockDebates") == 0)
		{
			blockDebates.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("BlockDebates") == 1)
		{
			blockDebates.gameObject.SetActive(false);
		}


		if(PlayerPrefs.GetInt("BlockItens") == 0)
		{
			blockItens.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("BlockItens") == 1)
		{
			blockItens.gameObject.SetActive(false);
		}
	}
}
