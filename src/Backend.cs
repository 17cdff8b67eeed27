/*
 * Persistent singleton that survives scene loads. The first Awake starts CloudOnce with options
 * from a PlayerPrefs flag, reloads the camp scene on new cloud values, and picks a default
 * language. Start applies the saved screen mode and the clock bases, and Update derives
 * currentTime from them. Static members expose time, cloud state and analytics, with fallbacks
 * when no instance exists.
 */
using System;
using UnityEngine.Analytics;
using UnityEngine.Networking;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DataTypes;

public class Backend : MonoBehaviour {
	[HideInInspector]
	bool _timeRecieved = false;
	[HideInInspector]
	bool dataUpdated = false;
	[HideInInspector]
	bool prevPause = false;
	[HideInInspector]
	bool checkTime = false;

	/// <summary>
	/// Set by the first Backend to wake. Static accessors fall back when it is null.
	/// </summary>
	static Backend instance;

	public static bool showFps = false;

	DateTime serverTime;
	DateTime _currentTime;
	DateTime startTime;
	float timeOffset = 0;
	float cloudOnceInitDelay = 0;
	[HideInInspector]
	public bool _cloudOnceInitialized = false;

	/// <summary>
	/// Sends a Unity Analytics custom event, or does nothing before a Backend exists.
	/// </summary>
	public static void Event(string ev) {
		if (instance != null) {
			instance._Event (ev);
		}
	}

	public void OnGUI()
	{
		if (showFps)
		{
			GUIStyle style = new GUIStyle();
	        // Font size scales with camera width: 1920 pixels gives 96.
	        style.fontSize = Camera.main.pixelWidth / 20;
	        style.normal.textColor = Color.magenta;
	        float fps = (int)(1.0f / Time.unscaledDeltaTime);
	        GUI.Label(new Rect(10, 10, 30, 30), fps.ToString(), style);
		}
    }
    public static bool timeRecieved {
		get {
            return true;
		}
	}

	/// <summary>
	/// Reads true when no Backend exists. Assigning false re-runs CloudOnce initialisation using
	/// the CloudOnce PlayerPrefs flag.
	/// </summary>
	public static bool cloudOnceInitialized {
		get {
			return instance == null || instance._cloudOnceInitialized;
		}
		set {
			if (instance != null) {
				instance._cloudOnceInitialized = value;
                if (!instance._cloudOnceInitialized) {
                    CloudOnce.Cloud.Initialize(PlayerPrefs.GetInt("CloudOnce")==1, PlayerPrefs.GetInt("CloudOnce") == 1, PlayerPrefs.GetInt("CloudOnce") == 1);
                }
			}
		}
	}

	/// <summary>
	/// With no instance, returns DateTime.Now. Otherwise returns the value from the last Update,
	/// which is the default DateTime before the first Update.
	/// </summary>
	public static DateTime currentTime {
		get {
			if (instance != null) {
				return instance._currentTime;
			}
			return DateTime.Now;
		}
	}

	void Awake()
	{
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
            CloudOnce.Cloud.Initialize(PlayerPrefs.GetInt("CloudOnce") == 1, PlayerPrefs.GetInt("CloudOnce") == 1, PlayerPrefs.GetInt("CloudOnce") == 1);
            CloudOnce.Cloud.OnNewCloudValues += (string[] values) =>
            {
                Debug.Log("CloudOnce has new values");
                Fader.Fadein(() =>
                {
                    Loading.Load("camp");
                });
            };
			CloudOnce.Cloud.OnInitializeComplete += () => {
				Debug.Log("CloudOnce initialized");
				_cloudOnceInitialized = true;
			};
            _cloudOnceInitialized = true;
		}
        else if (instance != gameObject)
		{
			Destroy (this.gameObject);
		}
		// A stored 0 means no language has been set. The default is 1, replaced by 2 to 5 for
		// Russian, Portuguese, Spanish and Italian.
		if (PlayerPrefs.GetInt ("language") == 0){
            PlayerPrefs.SetInt ("language", 1);
			if (Application.systemLanguage == SystemLanguage.Russian) {
				PlayerPrefs.SetInt ("language", 2);
			}
			if (Application.systemLanguage == SystemLanguage.Portuguese) {
				PlayerPrefs.SetInt ("language", 3);
			}
			if (Application.systemLanguage == SystemLanguage.Spanish) {
				PlayerPrefs.SetInt ("language", 4);
			}
			if (Application.systemLanguage == SystemLanguage.Italian) {
				PlayerPrefs.SetInt ("language", 5);
			}
		}
    }
    void Start()
    {
        // windowed = 1 selects 1366×768 windowed, and anything else selects 1920×1080 full screen.
        if(PlayerPrefs.GetInt("windowed") == 1)
        {
            Screen.SetResolution(1366, 768, false);
        }
        else
        {
            Screen.SetResolution(1920, 1080, true);
        }
		RemoteSettings.ForceUpdate ();
		
		Debug.Log ("Using device time");
		_timeRecieved = true;
		// Both bases come from the device clock, so currentTime tracks local time.
		serverTime = DateTime.Now;
		startTime = DateTime.Now;
	_cloudOnceInitialized = true;
	}
	public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
	{
		// Unix timestamp is seconds past epoch
		DateTime dtDateTime = new DateTime(1970,1,1,0,0,0,0,System.DateTimeKind.Utc);
		// The result is UTC; an input of 90 gives the epoch plus 90 seconds.
		dtDateTime = dtDateTime.AddSeconds(unixTimeStamp);
		return dtDateTime;
	}
	public void _Event(string ev) {
		Analytics.CustomEvent (ev);
	}
	public void OnApplicationPause(bool pause) {
		if (pause) {
			prevPause = true;
		}
		// A resume that follows a pause sets checkTime, except during the first second of play.
		if (prevPause && !pause && Time.time > 1) {
			prevPause = false;
			checkTime = true;
		}
	}
	void Update() {
		if (_timeRecieved) {
			_currentTime = serverTime.AddSeconds ((System.DateTime.Now - startTime).TotalSeconds);
		}
	}
}
