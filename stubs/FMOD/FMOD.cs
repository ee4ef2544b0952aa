// Stand-in for the FMOD Studio legacy Unity integration: low-level System and ChannelGroup, RESULT.
namespace FMOD
{
    public enum RESULT
    {
        OK,
        ERR_BADCOMMAND,
        ERR_INVALID_HANDLE
    }

    public class System
    {
        private readonly ChannelGroup m_master = new ChannelGroup();

        public RESULT getMasterChannelGroup(out ChannelGroup channelgroup)
        {
            channelgroup = m_master;
            return RESULT.OK;
        }
    }

    public class ChannelGroup
    {
        public float Pitch { get; private set; } = 1f;

        public RESULT setPitch(float pitch)
        {
            Pitch = pitch;
            return RESULT.OK;
        }
    }
}
