// Plain stand-in for the device's local-notifications plug-in. No device here: it keeps what is
// scheduled, prints each change through the engine host's output, and never delivers anything.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Device
{
    public static class LocalNotifications
    {
        static readonly SortedDictionary<int, string> scheduled = new SortedDictionary<int, string>();

        public static void Send(int id, DateTime time, string title, string message)
        {
            scheduled[id] = time.ToString("yyyy-MM-dd HH:mm:ss") + " " + title + ": " + message;
            EngineHost.output("notification " + id + " at " + scheduled[id]);
        }

        public static void CancelAll()
        {
            if (scheduled.Count > 0)
                EngineHost.output("notifications cancelled: " + scheduled.Count);
            scheduled.Clear();
        }

        // Nothing is ever delivered, so the notification panel is always empty.
        public static void ClearDelivered()
        {
            EngineHost.output("notification panel cleared");
        }
    }
}
