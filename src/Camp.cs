/*
 * Keeps the list of objects placed at the camp and persists it as names in the Guid component, as
 * key count plus keys 1..n. Once LevelManager reports init, Init rebuilds each stored object from
 * the template with the same name. Placing an object adds it to the list and takes one of that
 * item from GameUI; when scripted, placing also runs the object's place script and saves.
 * Removing an object gives its item back and saves.
 */
using System.Collections.Generic;
using UnityEngine;

public class Camp : MonoBehaviour
{
    public static Camp instance;
    Guid guid;
    List<GameObject> placed = new List<GameObject>();

    [SerializeField] public List<GameObject> templates;
    bool init;
    private void Start()
    {
        instance = this;

        guid = GetComponent<Guid>();
    }

    void Init()
    {
        if (init) return;
        init = true;

        int count = 0;
        // With no stored count nothing has been saved, so nothing is restored.
        if(guid.Get("count","").Length > 0)
            count = int.Parse(guid.Get("count", ""));

        for(int i = 1; i <= count; i++)
        {
            // A stored name with no matching template yields null, and AddObject returns null for
            // it.
            AddObject(templates.Find(t => {
                return t.name == guid.Get(i.ToString(),"");
            }), true);
        }

        LevelManager.instance.UpdateMoveableObjects();
    }

    public void Save()
    {
        guid.Clear();
        // Example: placed objects named A and B save count=2, 1=A, 2=B.
        guid.Add("count", placed.Count.ToString());
        int i = 1;
        foreach (var go in placed)
        {
            guid.Add(i.ToString(), go.name);
            i++;
        }
    }

    public void OnDestroy()
    {
        instance = null;
    }

    public GameObject AddObject(string name, bool add = true)
    {
        if (templates.Find(t => {
            return t.name == name;
        }) == null) return null;

        return AddObject(templates.Find(t => {
            return t.name == name;
        }), add);
    }

    public void RemoveObject(GameObject go)
    {
        // An object still being placed is not in the list and its item was never taken.
        if (placed.Remove(go))
            GameUI.instance.AddItem(go.name);
        Save();
    }

    /// <summary>
    /// Restoring calls this with script false, so loading neither reruns place scripts nor saves.
    /// </summary>
    public void PlaceObject(GameObject go, bool script = false)
    {
        placed.Add(go);
        GameUI.instance.RemoveItem(go.name, 1);
        GameUI.instance.AssignGuid(go.GetComponent<Guid>());

        if (script && go.GetComponent<MoveableObject>() != null)
            GameUI.instance.ParseScript(go.GetComponent<MoveableObject>().scriptOnPlace, null);

        if(script)
            Save();
    }

    public GameObject AddObject(GameObject template, bool add = true)
    {
        if (template == null)
            return null;

        if (template.GetComponent<Guid>() != null)
        {
            var go = Instantiate(template);
            go.SetActive(true);

            // Numbering counts placed objects whose name contains the template name, so with two
            // such objects the new one gets the template name plus 3.
            var cnt = 1;
            foreach(var g in placed)
            {
                if (g.name.Contains(template.name))
                    cnt++;
            }

            go.name = template.name;
            go.GetComponent<Guid>().guid = template.name + cnt.ToString();

            if (add)
                PlaceObject(go);

            LevelManager.instance.UpdateMoveableObjects();

            return go;
        }

        return null;
    }

    private void Update()
    {
        if (!LevelManager.instance.init)
            return;

        Init();
    }
}
