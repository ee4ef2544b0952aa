/*
 * How a tab group brings its tabs in.
 */
namespace UnityEngine.UI
{
    public enum GradientType
    {
    }
}
