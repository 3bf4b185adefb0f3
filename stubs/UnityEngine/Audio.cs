// Stand-in for the Unity engine (UnityEngine), not Unity's code: silent sound sources and clips
// that keep the play state, position and volume the scripts read.
namespace UnityEngine
{
    /// <summary>A blank placeholder sound known by its name and length in seconds.</summary>
    public class AudioClip : Object
    {
        public AudioClip(string name, float length) { this.name = name; this.length = length; }

        public float length { get; }
    }

    public class AudioSource : Behaviour
    {
        [Not_Cloned] private bool playing, paused;
        [Not_Cloned] private float position;
        private float volume_level = 1f;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;

        /// <summary>Kept within 0..1, so a fade by steps ends at exactly 0.</summary>
        public float volume { get => volume_level; set => volume_level = Mathf.Clamp01(value); }

        /// <summary>Seconds into the clip.</summary>
        public float time { get => position; set => position = value < 0 ? 0 : value; }

        public bool isPlaying => playing && !paused;

        [field: Not_Cloned] public AudioClip Last_One_Shot { get; private set; }

        /// <summary>Starts the clip from the beginning, or resumes it if paused.</summary>
        public void Play()
        {
            if (clip is null) return;
            if (!(playing && paused)) position = 0;
            playing = true;
            paused = false;
        }

        public void Pause()
        {
            if (playing) paused = true;
        }

        public void Stop()
        {
            playing = paused = false;
            position = 0;
        }

        public void PlayOneShot(AudioClip clip) => Last_One_Shot = clip;
        public void PlayOneShot(AudioClip clip, float volumeScale) => Last_One_Shot = clip;

        // ---- used by the frame loop ----

        /// <summary>When the object first joins the scene.</summary>
        internal void Awake()
        {
            if (playOnAwake && clip is not null) Play();
        }

        /// <summary>Each frame: the clip plays on; a looping clip wraps, another stops at its end.</summary>
        internal void Advance(float dt)
        {
            if (!isPlaying || clip is null) return;
            position += dt;
            if (position < clip.length) return;
            if (loop && clip.length > 0) position %= clip.length;
            else Stop();
        }
    }
}
