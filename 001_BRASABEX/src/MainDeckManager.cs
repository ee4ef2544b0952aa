/*
 * State of the player's own deck shared by the deck windows: the shout meter level (0 to 1) and
 * the step each loud enough microphone sample adds to it.
 */
using XLua;

[ReflectionUse]
public class MainDeckManager
{
    public static MainDeckManager Inst { get; } = new MainDeckManager();

    public float UnoVolume;
    public float m_Stepper = 0.1f;
}
