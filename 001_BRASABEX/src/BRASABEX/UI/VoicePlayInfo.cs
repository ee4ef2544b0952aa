/*
 * The voice message being played (or asked to play): its id, which names the cached file, and
 * whatever the caller wants to keep with it. A null id means nothing is playing.
 */
namespace BRASABEX.UI
{
    public class VoicePlayInfo
    {
        public string voiceId;
        public object userData;

        public VoicePlayInfo(string voiceId, object userData)
        {
            this.voiceId = voiceId;
            this.userData = userData;
        }
    }
}
