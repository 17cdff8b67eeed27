// Plain stand-in for the CloudOnce cloud-save plug-in: the cloud variables, kept in PlayerPrefs
// the way the plug-in keeps its local copy, so that they survive a restart.
using UnityEngine;

namespace CloudOnce
{
    public static class CloudVariables
    {
        public static string Settings
        {
            get { return PlayerPrefs.GetString("CloudOnce_Settings"); }
            set { PlayerPrefs.SetString("CloudOnce_Settings", value); }
        }

        public static int Coins { get { return Get("Coins"); } set { Set("Coins", value); } }
        public static int Exp { get { return Get("Exp"); } set { Set("Exp", value); } }
        public static int Lvl { get { return Get("Lvl"); } set { Set("Lvl", value); } }
        public static int Energy { get { return Get("Energy"); } set { Set("Energy", value); } }
        public static int Crystals { get { return Get("Crystals"); } set { Set("Crystals", value); } }

        public static long EnergyStart
        {
            get { long v; return long.TryParse(PlayerPrefs.GetString("CloudOnce_EnergyStart"), out v) ? v : 0; }
            set { PlayerPrefs.SetString("CloudOnce_EnergyStart", value.ToString()); }
        }

        static int Get(string key) { return PlayerPrefs.GetInt("CloudOnce_" + key); }
        static void Set(string key, int value) { PlayerPrefs.SetInt("CloudOnce_" + key, value); }
    }
}
