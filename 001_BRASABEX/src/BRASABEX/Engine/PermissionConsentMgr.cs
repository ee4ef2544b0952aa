/*
 * Singleton for the player's permission consents.
 */
namespace BRASABEX.Engine
{
    public class PermissionConsentMgr
    {
        private static PermissionConsentMgr m_Inst = new PermissionConsentMgr();

        public static PermissionConsentMgr Inst { get { return m_Inst; } }
    }
}
