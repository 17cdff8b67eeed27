/*
 * Keeps the first instance alive across scene loads and destroys later copies; Splash checks
 * whether an instance exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashSettings : MonoBehaviour
{
	public static SplashSettings instance;

	public void Start()
	{
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
		else
		{
			Destroy (gameObject);
		}
	}
}
