/*
 * Where a voice recording belongs: the chat channels or a private (IM) conversation.
 */
namespace BRASABEX.Game
{
    public enum EnumRecordContext
    {
        Chat,
        IM,
    }
}
