/*
 * A unit of work queued in a CommandList and run later on the thread that drains the list.
 */
namespace BRASABEX.Engine.Network
{
    public interface ICommand
    {
        void Execute();
    }
}
