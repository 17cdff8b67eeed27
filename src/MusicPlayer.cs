/*
 * Persistent background music: the first instance becomes the static singleton and survives scene
 * loads, and later copies are destroyed when dontDestroyOnLoad is set. Each unpaused frame it
 * stops the AudioSource while a video plays or musicoff is 1, and restarts it otherwise. Losing
 * focus is treated as a pause.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    public static MusicPlayer instance = null;

    AudioSource source;

    public bool dontDestroyOnLoad = true;

    private bool _pause = false;

    void OnApplicationPause(bool pause)
    {
        _pause = pause;

        if (pause)
        {
            source.Pause();
        }
        else
        {
            // On resume, playback restarts only if no video is running and music is not switched
            // off, matching the Update rule.
            if (false == GameVideoPlayer.Playing)
            {
                if (PlayerPrefs.GetInt("musicoff") != 1)
                {
                    if (false == source.isPlaying)
                    {
                        source.Play();
                    }
                }
            }

        }
    }

    void OnApplicationFocus(bool focus)
    {
        OnApplicationPause(!focus);
    }

    public void OnDestroy()
    {
        // Clearing the singleton lets a later Awake claim it; a destroyed copy leaves it alone.
        if (instance == this)
            instance = null;
    }

    void Awake()
    {
        source = GetComponent<AudioSource>();
        if (instance == null)
        {
            instance = this;
            if (dontDestroyOnLoad == true)
            {
                DontDestroyOnLoad(gameObject);
            }
        }
        else
        {
            if (dontDestroyOnLoad == true && instance != gameObject)
            {
                Destroy(gameObject);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (_pause)
        {
            return;
        }

        if (GameVideoPlayer.Playing || PlayerPrefs.GetInt("musicoff") == 1)
        {
            if (source.isPlaying)
            {
                source.Stop();
            }
        }
        else
        {
            if (false == source.isPlaying)
            {
                source.Play();
            }
        }
    }
}
