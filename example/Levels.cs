// The level scenes of the start: camp, level1, level2, level3. Each builds the level's world under
// a root "level" that holds the LevelManager: the camera looking down at the ground at an angle,
// the ground, heroes (directly under the root), cloud fields (level/areas/<group>) with what they
// hide, obstacles with loot and tasks, an enemy per fight task of the scene, construction sites,
// interactive objects and task pointers; the camp adds soil plots and CampContent. The HUD comes
// from the loading scene and survives the load. Every object a job taps has a collider and a
// unique name.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public static class Levels
{
	static Transform level, areas;
	static GameObject effect;

	public static void Register()
	{
		EngineHost.Register("camp", Camp);
		EngineHost.Register("level1", Level1);
		EngineHost.Register("level2", Level2);
		EngineHost.Register("level3", Level3);
	}

	// ---- helpers ----

	internal static GameObject Obj(string name, Transform parent, Vector3 pos)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		go.transform.position = pos;
		return go;
	}

	// A placeholder sprite with a box collider of the given size, and a Guid named after it.
	static GameObject Thing(string name, Transform parent, Vector3 pos, float size = 1)
	{
		var go = Obj(name, parent, pos);
		go.AddComponent<SpriteRenderer>().sprite = Scenes.Art();
		go.AddComponent<BoxCollider>().size = new Vector3(size, 1, size);
		go.AddComponent<Guid>().guid = name;
		return go;
	}

	static void Root()
	{
		Scenes.Camera().transform.forward = new Vector3(0, -1, 1);
		level = new GameObject("level").transform;
		var lm = level.gameObject.AddComponent<LevelManager>();
		var ground = Obj("ground", level, new Vector3(0, -0.05f, 0));
		var box = ground.AddComponent<BoxCollider>();
		box.size = new Vector3(200, 0.1f, 200);
		lm.ground = box;
		lm.hintArrow = Obj("hint", level, Vector3.zero);
		lm.hintArrow.AddComponent<SpriteRenderer>().sprite = Scenes.Art();
		lm.hintArrow.SetActive(false);
		lm.cloudTemplate = Obj("cloud", level, Vector3.zero);
		lm.cloudTemplate.AddComponent<SpriteRenderer>().sprite = Scenes.Art(128, 128);
		lm.cloudTemplate.AddComponent<SphereCollider>();
		lm.cloudTemplate.SetActive(false);
		areas = Obj("areas", level, Vector3.zero).transform;
		// The clearing effect, a prefab under an inactive holder: a one-second sound that the
		// sound switch mutes.
		var prefabs = Obj("prefabs", level, Vector3.zero);
		prefabs.SetActive(false);
		effect = Obj("effect", prefabs.transform, Vector3.zero);
		effect.AddComponent<AudioSource>().clip = new AudioClip { length = 1 };
		effect.AddComponent<SoundSettings>();
	}

	static Hero Hero(string name, Vector3 pos, string appear = "")
	{
		var go = Obj(name, level, pos);
		go.AddComponent<NavMeshAgent>();
		go.AddComponent<Animator>();
		go.AddComponent<Guid>().guid = name;
		var h = go.AddComponent<Hero>();
		h.checkCloud = true;
		h.scriptOnAppear = appear;
		return h;
	}

	// A cloud area of the group, w by d, named after its group number.
	static Transform Field(int group, float x, float z, float w, float d, bool noAutoOpen = false)
	{
		var f = Obj(group.ToString(), areas, new Vector3(x, 0, z)).AddComponent<CloudField>();
		f.group = group;
		f.size = new Vector3(w, 1, d);
		f.disableAutoOpen = noAutoOpen;
		return f.transform;
	}

	// energy is the designer's value: a third of it, 1 to 5, is spent.
	static EnergyObstacle Obstacle(Transform parent, string name, float x, float z, int group, int energy, string task, params string[] loot)
	{
		var e = Thing(name, parent, new Vector3(x, 0, z)).AddComponent<EnergyObstacle>();
		e.group = group;
		e.energy = energy;
		e.task = task;
		e.loot = loot;
		e.effect = effect;
		return e;
	}

	static EnergyObstacle Enemy(Transform parent, string name, float x, float z, int group, string task, int health = 12, int damage = 2)
	{
		var e = Obstacle(parent, name, x, z, group, health, task);
		e.enemy = true;
		e.damage = damage;
		return e;
	}

	// The unbuilt form (name_site, with the footprint collider) shows once the obstacles inside
	// the footprint are gone; the built form (name_built) after building.
	static ConstructionSite Site(Transform parent, string name, float x, float z, int group, string task, string scriptOnEnable = "")
	{
		var pos = new Vector3(x, 0, z);
		var go = Obj(name, parent, pos);
		go.AddComponent<Guid>().guid = name;
		var cs = go.AddComponent<ConstructionSite>();
		cs.group = group;
		cs.task = task;
		cs.scriptOnEnable = scriptOnEnable;
		cs.icon = Scenes.Art();
		cs.objectsToDeactivate = Obj(name + "_site", go.transform, pos);
		cs.objectsToDeactivate.AddComponent<SpriteRenderer>().sprite = Scenes.Art();
		cs.objectsToDeactivate.AddComponent<BoxCollider>().size = new Vector3(2, 1, 2);
		cs.objectsToActivate = Obj(name + "_built", go.transform, pos);
		cs.objectsToActivate.AddComponent<SpriteRenderer>().sprite = Scenes.Art();
		return cs;
	}

	static InteractiveObject Interactive(Transform parent, string name, float x, float z, string script, string messageBox = "", string task = "")
	{
		var io = Thing(name, parent, new Vector3(x, 0, z)).AddComponent<InteractiveObject>();
		io.script = script;
		io.messageBox = messageBox;
		io.task = task;
		// Asking first goes with a sprite swap, which waits for "enabled" on the Guid.
		if (messageBox.Length > 0) io.active = Scenes.Art();
		return io;
	}

	static void Pointer(Transform parent, string name, float x, float z, string task)
	{
		Obj(name, parent, new Vector3(x, 0, z)).AddComponent<TaskPointer>().task = task;
	}

	// A plot with the growth stages of flax, mandragora and potato.
	static Soil Plot(Transform parent, string name, float x, float z)
	{
		var pos = new Vector3(x, 0, z);
		var go = Obj(name, parent, pos);
		var box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(1, 0.2f, 1);
		go.AddComponent<Guid>().guid = name;
		var s = go.AddComponent<Soil>();
		// Serialized too: the plant tool sweeps the inactive fourth plot before its Start.
		s.collider = box;
		s.highlight = Obj("highlight", go.transform, pos);
		s.plants = new List<GameObject>();
		foreach (string crop in new[] { "flax", "mandragora", "potato" })
		{
			var p = Obj(crop, go.transform, pos);
			for (int i = 0; i < 3; i++) Obj(crop + i, p.transform, pos).AddComponent<SpriteRenderer>().sprite = Scenes.Art();
			s.plants.Add(p);
		}
		return s;
	}

	// ---- scenes ----

	// Group 0 (bushes) is open from the start; clearing it opens group 1 (boar, the camp's site
	// behind a stump); group 4 (soil) opens by script. Berries and meat lie outside the clouds.
	static void Camp()
	{
		Root();
		var a0 = Field(0, 2, 0, 6, 4);
		Obj("bushhint", a0, new Vector3(2, 0, -0.5f));
		Obstacle(a0, "bush1", 1.5f, 0, 0, 3, "task_clearbushes", "wood:2", "star:50");
		Obstacle(a0, "bush2", 3, -1, 0, 3, "task_clearbushes", "wood:2", "grass:3");
		Pointer(a0, "bushpointer", 2, -0.5f, "task_clearbushes");

		var a1 = Field(1, 3, 6, 6, 4);
		Enemy(a1, "boar", 1.5f, 6, 1, "task_fightboar").scriptOnAppear = "dialog:camp_dwarf_boar";
		Site(a1, "camp", 4.5f, 6, 1, "task_buildcamp", "task:task_buildcamp,dialog:buildcamp").script = "tutorial:1,task:task_findelf,hintui:UI/play";
		Obstacle(a1, "stump", 4.5f, 6, 1, 3, "", "wood:3");

		var a4 = Field(4, -5.5f, 6, 4, 2, true);
		Obj("soilTarget", a4, new Vector3(-5.5f, 0, 6));
		for (int i = 1; i <= 4; i++) Plot(a4, "DefaultSoil" + i, -8.5f + i, 6);
		a4.Find("DefaultSoil4").gameObject.SetActive(false);

		Obstacle(level, "berry", -4, -3, -1, 3, "", "berry");
		Obstacle(level, "meat", -6, -3, -1, 6, "", "meat");
		Interactive(level, "well", -6, 1, "add:water");
		Interactive(level, "gate", -7.5f, -1, "add:coin:5", "travel");

		Hero("girl", new Vector3(-1, 0, -3), "dialog:tutorial");
		Hero("dwarf", new Vector3(0, 0, -3.5f));
		Hero("mage", new Vector3(30, 0, 0));
		CampContent.Build(level);
	}

	// The dwarf's arrival starts the level's dialogs; the elf waits in group 1, the fights in
	// groups 3 and 10, which dialogs open.
	static void Level1()
	{
		Root();
		var a0 = Field(0, 0, 2, 6, 4);
		Obstacle(a0, "tree1", 1, 2, 0, 6, "task_findelf", "wood:3");
		Field(1, 4, 8, 4, 4);
		Hero("elf", new Vector3(4, 0, 8), "dialog:level1_elf_1");
		Enemy(Field(3, -4, 8, 4, 4, true), "wolf", -4, 8, 3, "task_fightwolf");
		Enemy(Field(10, 8, 12, 4, 4, true), "ent", 8, 12, 10, "task_fightent");
		Site(level, "bridge", 0, 12, 0, "task_buildbridge1");
		Interactive(level, "arch", -6, 2, "complete:task_openportal,hintui:UI/camp", "travel");
		Hero("dwarf", new Vector3(-1, 0, -2), "dialog:level1_dwarf_1");
		Hero("girl", new Vector3(0, 0, -2.5f));
	}

	static void Level2()
	{
		Root();
		var a0 = Field(0, 0, 2, 6, 4);
		Obstacle(a0, "rock1", 1, 2, 0, 6, "", "stone:2");
		Enemy(a0, "wolf2", -2, 2, 0, "task_fightwolf2");
		var a5 = Field(5, 5, 8, 4, 4, true);
		Obstacle(a5, "iron1", 5, 8, 5, 3, "task_collectiron1", "metal:5");
		Enemy(Field(7, -5, 8, 4, 4, true), "fireent", -5, 8, 7, "task_fightfireent");
		Site(level, "bridge3", 0, 12, 0, "task_buildbridge3");
		Site(level, "fairyhouse", 3, -1, 0, "task_fixhouse");
		Hero("girl", new Vector3(-1, 0, -2), "dialog:level2_girl_1");
		Hero("dwarf", new Vector3(0, 0, -2.5f));
		Hero("fairy", new Vector3(2, 0, 3));
	}

	// The camel walks where the ground is clicked.
	static void Level3()
	{
		Root();
		var a0 = Field(0, 0, 2, 6, 4);
		Obstacle(a0, "cactus1", 1, 2, 0, 3, "task_findvendor", "cactusflower");
		Enemy(a0, "scorpion", -2, 2, 0, "task_fightscorpion");
		var a17 = Field(17, 5, 8, 4, 4, true);
		Enemy(a17, "skeleton", 5, 8, 17, "task_fightskeleton");
		Enemy(a17, "goblin", 6, 9, 17, "task_destroygoblin");
		Site(level, "bridge4", 0, 12, 0, "task_buildbridge4");
		Hero("dwarf", new Vector3(-1, 0, -2), "dialog:level3_dwarf_1");
		Hero("girl", new Vector3(0, 0, -2.5f));
		Hero("vendor", new Vector3(2, 0, -2));
		var camel = Obj("camel", level, new Vector3(-3, 0, -2));
		camel.AddComponent<NavMeshAgent>();
		camel.AddComponent<Animator>();
		camel.AddComponent<MoveToClickPoint>().ground = level.Find("ground").GetComponent<Collider>();
	}
}
