/*
 * Opens a fixed external web page through Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hiperlink : MonoBehaviour
{
	public void AbrirFacebook()
	{
	Application.OpenURL("https://www.facebook.com/examplepage/");
	}
}
