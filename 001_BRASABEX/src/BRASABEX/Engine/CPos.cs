/*
 * A position in whole units (grid cell or screen pixel).
 */
namespace BRASABEX.Engine
{
    public struct CPos
    {
        public int x;
        public int y;

        public CPos(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
