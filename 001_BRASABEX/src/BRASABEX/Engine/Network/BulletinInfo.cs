/*
 * The kinds of notice HTTPHelper.LoadBulletinInfo downloads; each picks its URL keys in the patch
 * config and the slot of its MD5 in LocalData. Other numbers name their URL key themselves.
 */
namespace BRASABEX.Engine.Network
{
    public static class BulletinInfo
    {
        public const int LoginNotice = 1;
        public const int MaintenanceNotice = 2;
        public const int PushNotice = 3;
        public const int RebootTime = 4;
    }
}
