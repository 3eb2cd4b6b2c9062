// Stands in for the Unity engine's audio: nothing is heard; Play prints what would be.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public bool loop;
        public AudioClip clip;
        public float pitch = 1;
        float level = 1;

        /// <summary>Held within 0 to 1, as the engine does.</summary>
        public float volume
        {
            get { return level; }
            set { level = Mathf.Clamp01(value); }
        }

        public void Play()
        {
            Debug.Log(gameObject.name + " plays " + (clip == null ? "nothing" : clip.name) + " at volume " + volume + ", pitch " + pitch);
        }
    }
}
