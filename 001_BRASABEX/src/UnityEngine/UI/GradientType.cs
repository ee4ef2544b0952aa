/*
 * How a tab group brings its tabs in: sliding them into place or fading them in.
 */
namespace UnityEngine.UI
{
    public enum GradientType
    {
        Move,
        Alpha,
    }
}
