/*
 * Toggles a menu on or off from one button method, playing a sound each time; Update mirrors the
 * menu's visibility into i, 2 when open and 0 when closed.
 */
using UnityEngine;

public class AbreFecha : MonoBehaviour
{
    public int i;
    public GameObject Menu;

    public AudioSource SomAbreFecha;


    // Update is called once per frame
    public void Update()
    {
        if (Menu.gameObject.activeSelf)
        {
            i = 2;
        }
        if (!Menu.gameObject.activeSelf)
        {
            i = 0;
        }
    }

    public void AbreFechaMenu()
    {
        // i only changes in Update, so opening the menu here cannot also fall into the close
        // branch below.
        if (i < 2)
        {
            Menu.gameObject.SetActive(true);
            SomAbreFecha.Play();
        }
        if (i == 2)
        {
            Menu.gameObject.SetActive(false);
            SomAbreFecha.Play();
            print("FECHA ESSE MENU");
        }
    }
}
