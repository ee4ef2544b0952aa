/*
 * Declares the repeat choices and the internal contract that a platform notification backend
 * fulfils to initialise, schedule, cancel and clear messages.
 */
using UnityEngine;


/// <summary>
/// Notification repeat type.
/// </summary>
public enum NotificationRepeatType
{
    eNone,
    eDay,
    eWeek,
    eMonth
}

internal interface NotificationInterface
{

    void Init();

    void CleanNotification();

    void CancelNotification(int index);

    int NotificationMessage(string msg, float delay, NotificationRepeatType repeatInterval);
}
