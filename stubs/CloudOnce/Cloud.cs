// Plain stand-in for the CloudOnce cloud-save plug-in. There is no cloud here: initialisation
// completes at once and no new cloud values ever arrive; Storage.Save writes the local copy.
using System;
using UnityEngine;

namespace CloudOnce
{
    public static class Cloud
    {
        public static event Action<string[]> OnNewCloudValues;
        public static event Action OnInitializeComplete;

        public static void Initialize(bool cloudSaveEnabled, bool autoSignIn, bool autoCloudLoad)
        {
            if (OnInitializeComplete != null)
                OnInitializeComplete();
        }

        public static class Storage
        {
            public static bool Save()
            {
                PlayerPrefs.Save();
                return true;
            }
        }
    }
}
