/*
 * Switches from one canvas to another chosen by index. A FadeInCanvasN call shows the overlay, and
 * FadeInOut then lowers CanvasOut, swaps which Canvas is enabled, raises CanvasIn[i] and clears
 * the overlay. CanvasIn and AbreCanvas are indexed in parallel, so both need entries up to the
 * index used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FadeCanvas : MonoBehaviour
{
	public CanvasGroup CanvasOut;
	public CanvasGroup fadeCanvas;
	public CanvasGroup[] CanvasIn;

	public Canvas FechaCanvas;
	public Canvas[] AbreCanvas;

	public bool desabilitaObjeto;

	public GameObject CanvasPraDesativar;
	

	//MENU INFERIOR / Descarrega animação dos canvas da tela
	public void FadeInCanvas0()
	{
		fadeCanvas.alpha = 1;
		StartCoroutine(FadeInOut(0));
		CanvasIn[0].interactable = true;

	}

	public void FadeInCanvas1()
	{
		fadeCanvas.alpha = 1;
		CanvasIn[1].interactable = true;
		StartCoroutine(FadeInOut(1));

	}

	public void FadeInCanvas2()
	{
		fadeCanvas.alpha = 1;
		CanvasIn[2].interactable = true;
		StartCoroutine(FadeInOut(2));

	}

	public void FadeInCanvas3()
	{
		fadeCanvas.alpha = 1;
		CanvasIn[3].interactable = true;
		StartCoroutine(FadeInOut(3));
	}

	public void FadeInCanvas4()
	{
		fadeCanvas.alpha = 1;
		CanvasIn[4].interactable = true;
		StartCoroutine(FadeInOut(4));
	}
	
	public void FadeInCanvas5()
	{
		fadeCanvas.alpha = 1;
		CanvasIn[5].interactable = true;
		StartCoroutine(FadeInOut(5));
	}

	IEnumerator FadeInOut(int i)
	{

		// Starting from 1, alpha goes 0.7, 0.4, 0.1 and then to zero or below, so the loop ends
		// after four waits of a tenth of a second each.
		while(CanvasOut.alpha > 0)
		{
			yield return new WaitForSeconds(0.1f);
			CanvasOut.alpha = CanvasOut.alpha - 0.3f;
		}
		
		if (CanvasOut.alpha <= 0)
		{		
			AbreCanvas[i].enabled = true;
			FechaCanvas.enabled = false;
			CanvasOut.blocksRaycasts = false;
			CanvasIn[i].blocksRaycasts = true;

			while(CanvasIn[i].alpha < 1) 
			{
				yield return new WaitForSeconds(0.1f);
				CanvasIn[i].alpha = CanvasIn[i].alpha + 0.5f;
			}

			if (CanvasIn[i].alpha  >= 1)
			{		
				CanvasIn[i].interactable = true;

				// This loop never yields, so the overlay is cleared within one frame rather than
				// fading out.
				while(fadeCanvas.alpha > 0)
				{
					fadeCanvas.alpha = fadeCanvas.alpha - 0.3f;
				}

				if(desabilitaObjeto == true)
				{
					CanvasPraDesativar.gameObject.SetActive(false);
				}

			}
		}
		
	}
}
