/*
 * The engine layers the project renders and ray-casts on.
 */
public static class LayerDefine
{
    public const int UI = 5;
    public const int UIAlways = 8;
    public const int CustomUI = 9;
    public const int AR = 10;
    public const int Effect_3D = 11;
    public const int ModelForUGUI_3D = 12;
    public const int UIFX = 13;
}
