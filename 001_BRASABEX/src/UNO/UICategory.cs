/*
 * Kind of UI object a UIIdentifier tags.
 */
namespace UNO
{
    public enum UICategory
    {
    }
}
