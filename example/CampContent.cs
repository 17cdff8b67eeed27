// The camp's own content, added by the camp builder (Levels): the Camp with its three placeable
// objects, the production sites, the treasure chest and some decor. Placed objects are production
// sites too: Camp names their Guid after the template plus a number (campfire1, wagon1,
// cauldron1), which titles the panel.
using System.Collections.Generic;
using UnityEngine;

public static class CampContent
{
    // id, avatar, script on place, then recipes: result, "item:count,..." , seconds, crystals.
    static readonly string[][] templates = {
        new[] { "wagon", "mage", "complete:task_placewagon,dialog:camp_elf_campfire_1",
            "cannonball", "stone:2,metal:1", "30", "3", "phoenixfeather", "mashedpotato:1", "30", "2" },
        new[] { "campfire", "elf", "complete:task_placecampfire,dialog:camp_mage_campfire_2",
            "mashedpotato", "potato:2", "30", "2" },
        new[] { "cauldron", "mage", "complete:task_placecauldron,dialog:camp_mage_cauldron_4",
            "potionofteleportation", "mandragora:1,water:1", "60", "3", "fertilizer", "grass:2,water:1", "30", "2" },
    };

    static readonly Vector3[] spots = { new Vector3(-4, 0.5f, 3), new Vector3(0, 0.5f, 4), new Vector3(4, 0.5f, 3) };

    public static void Build(Transform level)
    {
        // Not "camp": the Guid named after the scene keeps its onenter scripts, and Camp.Save
        // clears its own Guid.
        var campObject = Levels.Obj("Camp", level, Vector3.zero);
        campObject.AddComponent<Guid>().guid = "campobjects";
        var camp = campObject.AddComponent<Camp>();
        camp.templates = new List<GameObject>();
        for (int i = 0; i < templates.Length; i++)
        {
            string[] t = templates[i];
            var go = Site(t[0], campObject.transform, spots[i], t[1], Products(t, 3));
            var mo = go.AddComponent<MoveableObject>();
            mo.inventory = true;
            mo.scriptOnPlace = t[2];
            // A template stays inactive; Camp activates its clones.
            go.SetActive(false);
            camp.templates.Add(go);
        }

        // The tent, in the camp from the start: water for the mage's cure, rope for the bridges.
        Site("tent", level, new Vector3(-3, 0.5f, -1), "girl",
            Products(new[] { "water", "grass:1", "10", "1", "rope", "flax:2", "20", "2" }, 0));

        // The mage's treasure chest opens the merge board, then rests ten minutes.
        var chest = Levels.Obj("treasures", level, new Vector3(-3, 0, 2));
        chest.AddComponent<Guid>().guid = "treasures";
        chest.AddComponent<BoxCollider>().size = Vector3.one;
        chest.AddComponent<SpriteRenderer>().sprite = Scenes.Art();
        var io = chest.AddComponent<InteractiveObject>();
        io.script = "treasures";
        io.treasures = true;

        // Decor: foam at the well, the girl's shadow, a sparkle over the chest that shows from
        // the second second on, a marker pinned above the chest and an editor-only note.
        Decor("foam", level, new Vector3(-6, 0, 0)).AddComponent<Foam>();
        var shadow = Decor("shadow", level, Vector3.zero).AddComponent<FollowObject>();
        shadow.objectToFollow = level.Find("girl").gameObject;
        shadow.offset = new Vector3(0, 0.01f, 0);
        var sparkle = Decor("sparkle", chest.transform, new Vector3(-3, 1.5f, 2));
        var activator = chest.AddComponent<ObjectsActivator>();
        activator.delay = 1;
        activator.obj = new List<ActivatingObject> { new ActivatingObject { target = sparkle, delay = 1 } };
        Decor("marker", chest.transform, Vector3.zero).AddComponent<ClearPosition>();
        Decor("editornote", level, Vector3.zero).AddComponent<DisableOnPlay>();
    }

    static GameObject Decor(string name, Transform parent, Vector3 pos)
    {
        var go = Levels.Obj(name, parent, pos);
        go.AddComponent<SpriteRenderer>().sprite = Scenes.Art();
        return go;
    }

    static Product[] Products(string[] t, int first)
    {
        var list = new List<Product>();
        for (int i = first; i + 3 < t.Length; i += 4)
            list.Add(new Product { result = t[i], recipe = t[i + 1].Split(','), time = int.Parse(t[i + 2]), speedupPrice = int.Parse(t[i + 3]) });
        return list.ToArray();
    }

    static GameObject Site(string name, Transform parent, Vector3 pos, string avatar, Product[] products)
    {
        var go = Levels.Obj(name, parent, pos);
        var guid = go.AddComponent<Guid>();
        guid.guid = name;
        go.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1, 1.5f);
        go.AddComponent<SpriteRenderer>().sprite = Scenes.Art();
        var site = go.AddComponent<ProductionSite>();
        site.avatar = avatar;
        site.products = products;
        site.guid = guid;
        return go;
    }
}
