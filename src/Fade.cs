/*
 * Fades the CanvasGroup on the same object out or in, changing alpha by twice the frame time each
 * frame, so a full fade takes about half a second. Input is turned off only after a fade-out
 * reaches 0, and turned back on only after a fade-in reaches 1.
 */
using System.Collections;
using UnityEngine;
	
public class Fade : MonoBehaviour {

	public void FadeOut ()
	{	
		StartCoroutine(DoFadeOut());
	}

	public void FadeIn ()
	{	
		StartCoroutine(DoFadeIn());
	}

	IEnumerator DoFadeOut()
	{	
		CanvasGroup canvasGroup = GetComponent<CanvasGroup> ();
		while(canvasGroup.alpha >0)
		{	
			canvasGroup.alpha -= Time.deltaTime*2;
			yield return null;
		}
		canvasGroup.blocksRaycasts = false;
		canvasGroup.interactable = false;
		yield return null;
	}

	IEnumerator DoFadeIn()
	{
		CanvasGroup canvasGroup = GetComponent<CanvasGroup> ();
		while(canvasGroup.alpha <1)
		{	
			canvasGroup.alpha += Time.deltaTime*2;
			yield return null;
		}
		canvasGroup.blocksRaycasts = true;
		canvasGroup.interactable = true;
		yield return null;
	}
}
