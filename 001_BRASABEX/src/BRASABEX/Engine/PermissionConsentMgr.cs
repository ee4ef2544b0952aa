/*
 * The player's permission consents.
 */
namespace BRASABEX.Engine
{
    public class PermissionConsentMgr
    {
    }
}
