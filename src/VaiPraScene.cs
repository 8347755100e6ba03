/*
 * Loads scenes by name from UI buttons; SceneMiniGames may first show a video ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class VaiPraScene : MonoBehaviour
{


    public void SceneDoodle()
    {
        SceneManager.LoadScene("Doodle");
    }

    public void SceneVoaDaciolo()
    {
        SceneManager.LoadScene("VoaDaciolo");
    }

	public void SceneMiniGames()
    {
        
		int r;
		// Integer Range excludes 3, so r is 0, 1 or 2; only 2 skips the ad, giving it a
		// two-in-three chance when a video is ready.
		r = Random.Range(0, 3);
    
		if(r != 2 && Advertisement.IsReady("video"))
     	{
        	Advertisement.Show("video");
			SceneManager.LoadScene("EscolhaMiniGames");
			print("propaganda");
     	}
		else
		{
        SceneManager.LoadScene("EscolhaMiniGames");
		print("SEM propaganda");
		}
    }

}
