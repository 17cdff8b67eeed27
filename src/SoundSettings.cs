/*
 * Turns off this object's AudioSource on wake when the sfxoff PlayerPrefs value is 1, which mutes
 * it.
 */
using UnityEngine;
using CloudOnce;
using UnityEngine.SocialPlatforms;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;

public class SoundSettings : MonoBehaviour
{
	void Awake()
	{
		if (GetComponent<AudioSource>() != null && PlayerPrefs.GetInt ("sfxoff") == 1)
		{
			GetComponent<AudioSource>().enabled = false;
		}
	}
}
