/*
 * The voice message being played (or asked to play): its id, which names the cached file. A null id
 * means nothing is playing.
 */
namespace BRASABEX.UI
{
    public class VoicePlayInfo
    {
        public string voiceId;

        public VoicePlayInfo(string voiceId, object userData)
        {
            this.voiceId = voiceId;
        }
    }
}
