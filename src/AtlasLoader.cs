/*
 * While enabled, answers sprite atlas requests by loading the SpriteAtlas at the Resources path
 * equal to the tag and handing it to the callback.
 */
using UnityEngine;
using UnityEngine.U2D;

public class AtlasLoader : MonoBehaviour {
    public string atlas;
    SpriteAtlas sa;
    
    void OnEnable()
    {
        SpriteAtlasManager.atlasRequested += RequestAtlas;
    }

    void OnDisable()
    {
        SpriteAtlasManager.atlasRequested -= RequestAtlas;
    }

    void RequestAtlas(string tag, System.Action<SpriteAtlas> callback)
    {
        Debug.Log("Request atlas " + tag);
        sa = Resources.Load<SpriteAtlas>(tag);
        callback(sa);
    }
}
