/*
 * Whether a CTickMgr tick runs once or keeps running until cancelled.
 */
namespace BRASABEX.Engine
{
    public enum ETickType
    {
        Once,
        Loop,
    }
}
