/*
 * Which PlayFab event call a queued request goes out through: a player event or a title event.
 */
public enum PlayFabRequestCategory
{
    ePlayer,
    eTitle,
}
