// Stand-in for the Unity engine: AudioClip (a named placeholder; sound plays through FMOD here).
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
