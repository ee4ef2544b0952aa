// Stand-in for the Unity engine: AudioClip (a named placeholder; sound plays through FMOD here).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
    }
}
