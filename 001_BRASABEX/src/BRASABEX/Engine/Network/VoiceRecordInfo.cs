/*
 * Where a voice recording goes once uploaded: the chat channel and the identity that names the
 * uploaded file.
 */
namespace BRASABEX.Engine.Network
{
    public class VoiceRecordInfo
    {
        public int channel;
        public string Identify;

        public VoiceRecordInfo(int channel, string identify)
        {
            this.channel = channel;
            Identify = identify;
        }
    }
}
