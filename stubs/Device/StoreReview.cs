// Plain stand-in for the app store's review page: there is no store here, it only says that the
// page was opened.
using UnityEngine;

namespace Device
{
    public static class StoreReview
    {
        public static void Open()
        {
            EngineHost.output("store: review page opened");
        }
    }
}
