// Stand-in for the rest of the Android notification asset (its NotificationParams and
// NotificationIcon are in src/): Send fills the parameters and prints one line; nothing is
// scheduled on a device.
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        public static NotificationParams Send(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon = 0)
        {
            NotificationParams p = new NotificationParams { Delay = delay, Title = title, Message = message, Ticker = message, SmallIcon = smallIcon, SmallIconColor = smallIconColor };
            Host.Output.WriteLine($"[notificação em {delay.TotalSeconds} s] {title}: {message}");
            return p;
        }
    }
}
