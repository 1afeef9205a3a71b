// Stand-in for the OneSignal push service: Init keeps the game's handler, and Deliver plays
// the service's part, handing a notification to it.
using System.Collections.Generic;

public static class OneSignal
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

    private static NotificationReceived handler;

    public static void Init(string appId, string googleProjectNumber, NotificationReceived notificationReceived)
    {
        handler = notificationReceived;
    }

    public static void Deliver(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        if (handler != null)
        {
            handler(message, additionalData, isActive);
        }
    }
}
