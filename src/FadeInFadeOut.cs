using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fades an AudioSource in or out by 0.07 volume every 0.1 seconds, which takes about 1.5 seconds
/// from end to end.
/// </summary>
public class FadeInFadeOut : MonoBehaviour
{
	public AudioSource som;

	public void FadeIn()
	{
		// A fade-out still running would stop the sound at zero volume, so it ends here. Playback
		// starts at zero volume so the sound rises from silence.
		StopAllCoroutines();
		som.volume = 0;
		som.Play();

		StartCoroutine(AumentaVolume());
	}

	public void FadeOut()
	{
		som.volume = 1;

		StartCoroutine(DiminuiVolume());
	}


	IEnumerator AumentaVolume()
    {
		while(som.volume < 1)
		{
			yield return new WaitForSeconds(0.1f);
			som.volume  = som.volume + 0.07f;
		}
		
    }

	IEnumerator DiminuiVolume()
    {
        while(som.volume > 0)
		{
			yield return new WaitForSeconds(0.1f);
			som.volume  = som.volume - 0.07f;

			if(som.volume <= 0)
			{
				// Stops playback once the volume reaches 0, so a later FadeIn restarts the sound
				// from the beginning.
				som.Stop();
			}
		}
		
    }
}
