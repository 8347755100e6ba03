/*
 * Plays sound effects when signalled, either by a public field set to 1 or by PlayerPrefs flags
 * set to 1 elsewhere. Each signal is reset to 0 after playing, so it fires once.
 */
using UnityEngine;

public class EfeitosSonoros : MonoBehaviour
{
    public AudioSource interaInflu;
    public AudioSource brasil;
    public AudioSource passouCargo;
    public AudioSource ganhouDebate, perdeuDebate, GastouVerba;
    public AudioClip brasilll, gastouVerba;
    public int passouLevel;

    // Update is called once per frame
    void Update()
    {
        if(passouLevel == 1)
        {
            brasil.PlayOneShot(brasilll);
            passouLevel = 0;
        }

        // Writing 0 back consumes the signal; otherwise the clip would restart every frame.
        if(PlayerPrefs.GetInt("CompletouInteraInflu") == 1)
        {
            interaInflu.Play();
            PlayerPrefs.SetInt("CompletouInteraInflu", 0);
        }
        if(PlayerPrefs.GetInt("GastouVerba") == 1)
        {
            GastouVerba.PlayOneShot(gastouVerba);
            PlayerPrefs.SetInt("GastouVerba", 0);
        }
    }
}
