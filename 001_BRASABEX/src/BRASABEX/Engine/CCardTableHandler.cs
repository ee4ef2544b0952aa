/*
 * Card table handler. OnGetStatus_t asks a yes/no status of the card table by index (a Lua function
 * may answer it through the delegate bridge).
 */
namespace BRASABEX.Engine
{
    public class CCardTableHandler
    {
        public delegate bool OnGetStatus_t(int index);
    }
}
