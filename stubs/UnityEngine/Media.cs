// Stand-in for Unity's art and sound: Sprite and AudioClip are blank placeholders with a name,
// AudioSource keeps its playing state and stops when the clip's length has passed, and Animator
// and Animation remember what they were told.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name) : base(name) { }
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) : base(name) { this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        float _volume = 1;
        bool tocando, pausado;
        float posicao;
        /// <summary>Host side: the clip that PlayOneShot played last.</summary>
        public AudioClip LastOneShot;

        public float volume { get => _volume; set => _volume = System.Math.Clamp(value, 0f, 1f); }
        public bool isPlaying => tocando && !pausado;

        public void Play()
        {
            tocando = clip != null;
            pausado = false;
            posicao = 0;
        }
        public void Stop() { tocando = false; pausado = false; }
        public void Pause() => pausado = true;
        public void UnPause() => pausado = false;
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) => LastOneShot = clip;

        internal override void Avanca(float dt)
        {
            if (!isPlaying) return;
            posicao += dt;
            if (posicao >= clip.length) tocando = false;
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>Host side: the last trigger set.</summary>
        public string LastTrigger;
        public void SetTrigger(string name) => LastTrigger = name;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Canvas : Behaviour { }

    public class CanvasGroup : Behaviour
    {
        float _alpha = 1;
        public float alpha { get => _alpha; set => _alpha = System.Math.Clamp(value, 0f, 1f); }
        public bool blocksRaycasts = true, interactable = true;
    }
}
