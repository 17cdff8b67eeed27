// Part of the plain stand-in for the Unity engine: namespaces the scripts import without using
// (Advertisements, Purchasing, SocialPlatforms, Networking) each hold one internal placeholder so
// that the using directives compile; Analytics.CustomEvent prints a line.
using System.Collections.Generic;

namespace UnityEngine.Advertisements { internal static class Placeholder { } }
namespace UnityEngine.Purchasing { internal static class Placeholder { } }
namespace UnityEngine.SocialPlatforms { internal static class Placeholder { } }
namespace UnityEngine.Networking { internal static class Placeholder { } }

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled, TooManyItems, SizeLimitReached, TooManyRequests, InvalidData, UnsupportedPlatform }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            EngineHost.Print("analytics: " + customEventName);
            return AnalyticsResult.Ok;
        }
    }
}
