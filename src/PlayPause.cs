/*
 * The first press plays playStop and pauses musicaTema; a second press stops it and resumes the
 * theme, and Update also resumes the theme once the effect finishes.
 */
using UnityEngine;

public class PlayPause : MonoBehaviour
{
    public int i;
    public AudioSource playStop;
    public AudioSource musicaTema;

    public void Awake(){
        i = 0;
        playStop = GetComponent<AudioSource>();
    }

    public void PlayStop(){
          if(i <2){
            playStop.Play();
            musicaTema.Pause();
            i++;
        }
        if (i == 2){
            playStop.Stop();
            musicaTema.UnPause();
            i = 0;
        }
    }

    public void Update(){
         if( !playStop.isPlaying && i == 1){
            musicaTema.UnPause();
            i = 0; 
        }
    }
}
