/*
 * Bookkeeping of chat voice messages: which ones the player has already heard, and which ones are
 * still queued to play by themselves.
 */
using System.Collections.Generic;

namespace BRASABEX.UI
{
    public class CVoiceMgr
    {
        public static readonly CVoiceMgr Inst = new CVoiceMgr();

        private readonly HashSet<string> m_Played = new HashSet<string>();
        private static readonly List<string> s_AutoPlay = new List<string>();

        public void SetAlreadyBeenPlayed(string voiceId)
        {
            m_Played.Add(voiceId);
        }

        public static void RemoveAutoPlayVoice(string voiceId)
        {
            s_AutoPlay.Remove(voiceId);
        }
    }
}
