/*
 * The deck window of a party match; carries the shout meter.
 */
using XLua;

[ReflectionUse]
public class GamePartyDeckWnd : UnoVolumeMeterWnd<GamePartyDeckWnd>
{
}
