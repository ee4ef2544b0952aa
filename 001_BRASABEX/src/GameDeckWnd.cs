/*
 * The deck window of a normal match; carries the shout meter.
 */
using XLua;

[ReflectionUse]
public class GameDeckWnd : UnoVolumeMeterWnd<GameDeckWnd>
{
}
