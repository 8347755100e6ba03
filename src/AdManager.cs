/*
 * Plays Unity Ads videos: a rewarded video that also grants verba through the Verba component on
 * politico, and a plain video on every second call of AdEntreCanvas. The contagemMostraAd field
 * counts those calls. It is reset in Awake and again whenever the count reaches 2, whether or not
 * the video was ready.
 */
using UnityEngine.Advertisements;
using UnityEngine;

public class AdManager : MonoBehaviour
{
    [SerializeField] string gameIDAndroid = "YOUR_ANDROID_GAME_ID";
    [SerializeField] string gameIDIOS = "YOUR_IOS_GAME_ID";
	public int contagemMostraAd;
	public GameObject politico;

    public void Awake()
    {
        Advertisement.Initialize(gameIDAndroid, true);

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("Error. Check internet connection!");
        }

		contagemMostraAd = 0;

    }

    public void GanhaVerbaAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo");
			politico.gameObject.GetComponent<Verba>().GanhaVerba();
        }

        if (!Advertisement.IsReady("rewardedVideo")) {
            Debug.Log("Não deu pra mostrar ad");
        }

    }

	public void AdEntreCanvas()
	{
		contagemMostraAd = contagemMostraAd + 1;

		// Both branches below set the counter back to 0, so a video is tried on calls 2, 4, 6 and
		// so on.
		if(contagemMostraAd >= 2)
		{
			if (Advertisement.IsReady("video"))
			{
            Advertisement.Show("video");
				contagemMostraAd = 0;
			}

			if (!Advertisement.IsReady("video")) {
			 Debug.Log("Não deu pra mostrar ad");
				contagemMostraAd = 0;
			}
		}
	}

}
