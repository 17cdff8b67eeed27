/*
 * The level scene's manager; every world script waits on it. Awake gathers the level's objects
 * from its own hierarchy, inactive ones included. Start builds the clouds of every CloudField,
 * restores the saved cloud state, runs the scene's entry scripts and sets init. Update lends cloud
 * sprites to the clouds in view, opens the next group when an open group's last obstacle is gone,
 * moves the camera and turns pointer taps on the world into actions: obstacles, interactive
 * objects, construction sites, soil, production sites and moveable objects; a drag pans.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour {
	public static LevelManager instance;
	/// <summary>
	/// 0 when a level starts loading, 1 once it is initialised; Loading's bar shows it.
	/// </summary>
	public static float levelLoadingProgress;
	/// <summary>
	/// The enemy obstacle a battle is fought for: its Guid, health and damage (read by Grid).
	/// </summary>
	public static string battleGuid;
	public static int battleHealth;
	public static int battleDamage;

	public Collider ground;
	/// <summary>
	/// Inactive sprite object (SpriteRenderer, SphereCollider) cloned for the clouds in view.
	/// </summary>
	public GameObject cloudTemplate;
	/// <summary>
	/// The level's own hint arrow, placed over hinted objects.
	/// </summary>
	public GameObject hintArrow;

	[HideInInspector] public float clickDelay;
	[HideInInspector] public bool init;
	[HideInInspector] public EnergyObstacle[] obstacles;
	[HideInInspector] public Soil[] soil;
	[HideInInspector] public ConstructionSite[] constructionSites;
	[HideInInspector] public InteractiveObject[] interactiveObjects;
	[HideInInspector] public TaskPointer[] taskPointers;
	[HideInInspector] public Hero[] heroes;
	[HideInInspector] public Guid[] guids;

	const float cloudStep = 2f;
	const float cloudRadius = 1.5f;
	const float cloudHeight = 0.5f;
	/// <summary>
	/// Cover of an open group's clouds: thin enough that what lies below shows and can be tapped.
	/// </summary>
	const float fog = 0.25f;

	CloudField[] fields;
	List<Cloud> clouds = new List<Cloud>();
	List<ObstacleGroup> groups = new List<ObstacleGroup>();
	List<GameObject> cloudPool = new List<GameObject>();
	List<MoveableObject> moveableObjects = new List<MoveableObject>();
	/// <summary>
	/// Plain Guid holding the open and lifted groups in the scene's saved state.
	/// </summary>
	Guid cloudState;

	Vector3 lookAt, cameraTarget, cameraOffset;
	float zoom = 1, zoomTarget = 1, zoomSpeed = 1;
	bool cameraReady;

	bool pressed, dragging;
	Vector3 pressPos, dragGround;
	MoveableObject held;
	float holdTime;

	public static void ClickDelay(float delay = 0.5f) {
		if (instance != null)
			instance.clickDelay = delay;
	}

	void Awake() {
		instance = this;
		levelLoadingProgress = 0;
		obstacles = Collect<EnergyObstacle>();
		soil = Collect<Soil>();
		constructionSites = Collect<ConstructionSite>();
		interactiveObjects = Collect<InteractiveObject>();
		taskPointers = Collect<TaskPointer>();
		heroes = Collect<Hero>();
		guids = Collect<Guid>();
		fields = Collect<CloudField>();
	}

	void OnDestroy() {
		if (instance == this) {
			instance = null;
			levelLoadingProgress = 0;
		}
	}

	T[] Collect<T>() where T : Component {
		return gameObject.GetComponentsInChildren<T>(true);
	}

	void Start() {
		InitCamera();
		string scene = SceneManager.GetActiveScene().name;
		GameData data = GameUI.instance.gameData;

		// Inactive objects missed GameUI's AssignGuids; they get their saved state here.
		SceneState ss = GameUI.instance.GetSceneState(scene);
		foreach (Guid g in guids) {
			GuidSavedState gs = ss == null ? null : ss.state.Find(s => s.guid == g.guid);
			if (g.state == null && gs != null)
				g.Assign(gs);
		}

		cloudState = new Guid();
		cloudState.guid = "clouds";
		GameUI.instance.AssignGuid(cloudState);
		BuildClouds();
		levelLoadingProgress = 0.5f;

		// onenter entries are run once and removed; a dialog they open replaces the saved one. The
		// entry named after the scene is made here, as ParseScript adds to it only when it exists.
		string dialog = data.currentDialog;
		GuidSavedState enter = GameUI.instance.AssignGuid(scene, scene);
		List<GuidState> scripts = enter.state.FindAll(s => s.key == "onenter");
		enter.state.RemoveAll(s => s.key == "onenter");
		GameUI.instance.needSave = true;
		foreach (GuidState s in scripts)
			GameUI.instance.ParseScript(s.val);

		if (!string.IsNullOrEmpty(dialog) && data.currentDialog == dialog)
			GameUI.instance.ShowDialog(dialog);

		foreach (Guid g in guids) {
			if (g.Contains("hidden"))
				g.gameObject.SetActive(false);
			else if (g.Contains("activate"))
				g.gameObject.SetActive(true);
		}

		UpdateMoveableObjects();
		UpdateTaskPoints();
		init = true;
		levelLoadingProgress = 1;
		GameUI.instance.dailyBonus.Show();
		GameUI.instance.splendid.Show();
	}

#region CLOUDS
	ObstacleGroup GetGroup(int group) {
		return groups.Find(g => g.group == group);
	}

	/// <summary>
	/// Covers each field's size (x by z, centred on it) with clouds cloudStep apart. Group 0 and the
	/// groups saved as open start as fog; groups saved as lifted start clear.
	/// </summary>
	void BuildClouds() {
		foreach (CloudField f in fields) {
			ObstacleGroup og = GetGroup(f.group);
			if (og == null) {
				og = new ObstacleGroup(f.group);
				groups.Add(og);
			}
			if (f.disableAutoOpen)
				og.disableAutoOpen = true;
			int nx = (int)(f.size.x / cloudStep) + 1;
			int nz = (int)(f.size.z / cloudStep) + 1;
			for (int i = 0; i < nx; i++) {
				for (int k = 0; k < nz; k++) {
					Cloud c = new Cloud();
					c.obstacle = og;
					c.disableAutoOpen = f.disableAutoOpen;
					c.parent = f.transform;
					c.position = f.transform.position + new Vector3((i - (nx - 1) / 2f) * cloudStep, cloudHeight, (k - (nz - 1) / 2f) * cloudStep);
					c.localScale = Vector3.one * cloudStep * 1.5f;
					og.clouds.Add(c);
					clouds.Add(c);
				}
			}
		}
		foreach (ObstacleGroup og in groups) {
			if (og.group < 0)
				continue;
			if (og.group == 0 || cloudState.Contains("open" + og.group))
				EnableFog(og.group);
			if (cloudState.Get("lift" + og.group) == "1")
				FadeClouds(og.group, false);
		}
	}

	bool Covers(Cloud c, Vector3 pos, float radius = cloudRadius) {
		float dx = c.position.x - pos.x;
		float dz = c.position.z - pos.z;
		return dx * dx + dz * dz < radius * radius;
	}

	/// <summary>
	/// The cover at pos, 0 clear to 1 covered: the highest alpha of the clouds over it. With a cache
	/// list, an empty list is filled with the clouds that cover pos; later calls check only those
	/// and drop the ones that have cleared, so an empty cache means clear for good. ungrouped: whether
	/// clouds of no group (-1, the border clouds) count as cover.
	/// </summary>
	public float HaveCloud(Vector3 pos, List<Cloud> cache = null, bool ungrouped = true) {
		List<Cloud> list = cache;
		if (cache == null || cache.Count == 0) {
			list = clouds.FindAll(c => c.alpha > 0 && Covers(c, pos) && (ungrouped || c.obstacle.group >= 0));
			if (cache != null)
				cache.AddRange(list);
		} else {
			cache.RemoveAll(c => c.alpha <= 0);
		}
		float cover = 0;
		foreach (Cloud c in list)
			if (c.alpha > cover)
				cover = c.alpha;
		return cover;
	}

	/// <summary>
	/// Whether the ray meets, on the ground, a cloud still thicker than fog.
	/// </summary>
	public bool HitCloud(Ray ray) {
		RaycastHit hit;
		if (!GroundRaycast(ray, out hit, 1000))
			return false;
		return clouds.Exists(c => c.alpha > 0.5f && Covers(c, hit.point));
	}

	/// <summary>
	/// Obstacles of no group, or of a group without clouds, may always be cleared.
	/// </summary>
	public bool CanDestroyCloudGroup(int group) {
		ObstacleGroup og = GetGroup(group);
		return group < 0 || og == null || og.open;
	}

	/// <summary>
	/// Lifts (show false) a group's clouds, which also opens it, or returns them (fog when open).
	/// </summary>
	public void FadeClouds(int group, bool show) {
		ObstacleGroup og = GetGroup(group);
		if (og == null)
			return;
		if (!show)
			og.open = true;
		foreach (Cloud c in og.clouds)
			c.alpha = show ? (og.open ? fog : 1) : 0;
		if (og.open)
			cloudState.Add("open" + group);
		cloudState.Add("lift" + group, show ? "0" : "1");
		GameUI.instance.needSave = true;
	}

	/// <summary>
	/// Opens a group: its obstacles may be cleared and its clouds thin to fog (lifted ones stay).
	/// </summary>
	public void EnableFog(int group) {
		ObstacleGroup og = GetGroup(group);
		if (og == null)
			return;
		og.open = true;
		foreach (Cloud c in og.clouds)
			if (c.alpha > fog)
				c.alpha = fog;
		cloudState.Add("open" + group);
		GameUI.instance.needSave = true;
	}

	void LiftClouds(Vector3 pos, float radius) {
		foreach (Cloud c in clouds)
			if (Covers(c, pos, radius))
				c.alpha = 0;
	}

	/// <summary>
	/// The next group by number opens when an open group's last obstacle has gone.
	/// </summary>
	void UpdateGroups() {
		foreach (ObstacleGroup og in groups) {
			if (og.group < 0 || !og.open)
				continue;
			int n = 0;
			foreach (EnergyObstacle e in obstacles)
				if (e.group == og.group && e.gameObject.activeSelf)
					n++;
			if (og.remaining > 0 && n == 0) {
				ObstacleGroup next = null;
				foreach (ObstacleGroup g in groups)
					if (g.group > og.group && (next == null || g.group < next.group))
						next = g;
				if (next != null && !next.open && !next.disableAutoOpen)
					EnableFog(next.group);
			}
			og.remaining = n;
		}
	}

	/// <summary>
	/// Sprite objects are lent to the clouds in view that still show and taken back from the rest.
	/// </summary>
	void UpdateClouds() {
		Camera cam = Camera.main;
		foreach (Cloud c in clouds) {
			Vector3 sp = cam.WorldToScreenPoint(c.position);
			bool view = sp.z > 0 && sp.x > -300 && sp.y > -300 && sp.x < cam.pixelWidth + 300 && sp.y < cam.pixelHeight + 300;
			bool shows = c.alpha > 0 || (c.gameObject != null && c.gameObject.GetComponent<SpriteRenderer>().color.a > 0);
			if (view && shows) {
				if (c.gameObject == null) {
					GameObject go;
					if (cloudPool.Count > 0) {
						go = cloudPool[cloudPool.Count - 1];
						cloudPool.RemoveAt(cloudPool.Count - 1);
					} else {
						go = Instantiate(cloudTemplate);
						go.name = "cloud";
						go.transform.SetParent(transform);
					}
					c.Assign(go);
				}
			} else if (c.gameObject != null) {
				cloudPool.Add(c.gameObject);
				c.Revoke();
			}
			c.Update(Time.deltaTime);
		}
	}
#endregion

#region OBJECTS
	/// <summary>
	/// The active heroes not hidden by clouds.
	/// </summary>
	public List<Hero> GetAvailableHeroes() {
		List<Hero> list = new List<Hero>();
		foreach (Hero h in heroes)
			if (h != null && h.gameObject.activeSelf && h.IsVisible())
				list.Add(h);
		return list;
	}

	public void UpdateTaskPoints() {
		foreach (TaskPointer tp in taskPointers)
			tp.gameObject.SetActive(GameUI.instance.gameData.currentTasks.Contains(tp.task));
	}

	public void UpdateMoveableObjects() {
		moveableObjects = new List<MoveableObject>(FindObjectsOfType<MoveableObject>());
	}

	/// <summary>
	/// Activates the level object of that name and records it, so it is active after a reload too.
	/// </summary>
	public void Activate(string name) {
		foreach (Guid g in guids) {
			if (g.name == name) {
				g.gameObject.SetActive(true);
				g.Add("activate");
				GameUI.instance.needSave = true;
				return;
			}
		}
	}

	/// <summary>
	/// immediate: the obstacle was destroyed in an earlier session; its task completes quietly.
	/// Either way it leaves the list and lifts the clouds within its affectFog radius.
	/// </summary>
	public void DestroyObstacle(EnergyObstacle e, bool immediate, bool bomb = false) {
		obstacles = System.Array.FindAll(obstacles, o => o != e);
		LiftClouds(e.transform.position, e.affectFog);
		if (immediate)
			GameUI.instance.CompleteTask(e.task);
		else
			e.DestroyObstacle(0.4f, bomb);
	}

	Hero NearestHero(Vector3 pos) {
		Hero best = null;
		foreach (Hero h in GetAvailableHeroes())
			if (best == null || (h.transform.position - pos).magnitude < (best.transform.position - pos).magnitude)
				best = h;
		return best;
	}

	/// <summary>
	/// The energy label's handler: an enemy opens its fight task; another obstacle is cleared by the
	/// nearest hero for its energy, or the energy dialog shows when energy is short.
	/// </summary>
	void ClearObstacle(EnergyObstacle e) {
		GameUI.instance.RemoveAllEnergyLabels();
		if (!e.IsEnabled())
			return;
		if (e.enemy) {
			SpriteRenderer sr = e.GetComponent<SpriteRenderer>();
			GameUI.instance.ShowTask(e.transform.position, e.task, sr != null ? sr.sprite : null, () => StartBattle(e), e.group);
			return;
		}
		if (CloudOnce.CloudVariables.Energy < e.energy) {
			GameUI.instance.ShowDialog("textenergy");
			return;
		}
		CloudOnce.CloudVariables.Energy -= e.energy;
		GameUI.instance.needSave = true;
		e.Busy(true);
		Hero hero = NearestHero(e.transform.position);
		UnityEngine.Events.UnityAction work = () => {
			e.Busy(true);
			GameUI.instance.AddProgressLabel(e, () => {
				e.Pickup();
				LiftClouds(e.transform.position, e.affectFog);
				if (hero != null)
					hero.FinishDestroy();
			});
		};
		if (hero == null) {
			work();
			return;
		}
		hero.hitEffectsCount = e.energy;
		// The hero stops one unit short of the obstacle, on its own side.
		hero.MoveTo(e.transform.position + (hero.transform.position - e.transform.position).normalized, true, work);
	}

	void StartBattle(EnergyObstacle e) {
		Grid.mapScene = SceneManager.GetActiveScene().name;
		battleGuid = e.GetComponent<Guid>().guid;
		battleHealth = e.energy;
		battleDamage = e.damage;
		GameUI.instance.ParseScript("nav:battle");
	}
#endregion

#region HINTS
	public void ShowHint(Vector3 pos, Vector3 offset) {
		if (hintArrow != null) {
			hintArrow.SetActive(true);
			hintArrow.transform.position = pos + offset + Vector3.up * 1.5f;
		}
		SetCameraTarget(pos + offset);
	}

	public void HideHint() {
		if (hintArrow != null)
			hintArrow.SetActive(false);
	}

	/// <summary>
	/// Hints at the place nearest to from that gives the item: an obstacle whose loot lists it (of
	/// group maxGroup or lower when maxGroup is 0 or more), a production site making it, a soil
	/// growing it, or an object of that name; with none, the HUD arrow points at the play button.
	/// </summary>
	public void ShowHint(Vector3 from, string item, int maxGroup = -1) {
		List<Vector3> places = new List<Vector3>();
		foreach (EnergyObstacle e in obstacles) {
			if (!e.IsEnabled() || (maxGroup >= 0 && e.group > maxGroup))
				continue;
			foreach (string l in e.loot)
				if (l.Split(':')[0] == item)
					places.Add(e.transform.position);
		}
		foreach (ProductionSite site in FindObjectsOfType<ProductionSite>())
			foreach (Product p in site.products)
				if (p.result == item)
					places.Add(site.transform.position);
		foreach (Soil s in soil)
			if (s.gameObject.activeSelf && s.plants.Exists(p => p.name == item))
				places.Add(s.transform.position);
		GameObject go = GameObject.Find(item);
		if (go != null)
			places.Add(go.transform.position);

		if (places.Count == 0) {
			GameUI.instance.ParseScript("hintui:UI/play");
			return;
		}
		Vector3 best = places[0];
		foreach (Vector3 p in places)
			if ((p - from).magnitude < (best - from).magnitude)
				best = p;
		ShowHint(best, Vector3.zero);
	}
#endregion

#region CAMERA
	/// <summary>
	/// The camera keeps its start offset from the ground point it looks at; zoom scales that offset.
	/// </summary>
	void InitCamera() {
		if (cameraReady)
			return;
		cameraReady = true;
		Transform cam = Camera.main.transform;
		lookAt = cam.position + cam.forward * (-cam.position.y / cam.forward.y);
		cameraTarget = lookAt;
		cameraOffset = cam.position - lookAt;
	}

	public void SetCameraTarget(Vector3 target) {
		InitCamera();
		target.y = 0;
		cameraTarget = target;
	}

	/// <summary>
	/// One step in (direction 1) or out (-1) over time seconds, between half and twice the start
	/// distance.
	/// </summary>
	public void ZoomCamera(float direction, float time) {
		zoomTarget -= direction * 0.25f;
		if (zoomTarget < 0.5f)
			zoomTarget = 0.5f;
		if (zoomTarget > 2f)
			zoomTarget = 2f;
		zoomSpeed = 0.25f / (time > 0 ? time : 0.01f);
	}

	void UpdateCamera() {
		lookAt = Vector3.Lerp(lookAt, cameraTarget, Mathf.Min(1f, Time.deltaTime * 4));
		if (zoom < zoomTarget)
			zoom = Mathf.Min(zoomTarget, zoom + zoomSpeed * Time.deltaTime);
		else if (zoom > zoomTarget) {
			zoom -= zoomSpeed * Time.deltaTime;
			if (zoom < zoomTarget)
				zoom = zoomTarget;
		}
		Camera.main.transform.position = lookAt + cameraOffset * zoom;
	}

	public bool GroundRaycast(Ray ray, out RaycastHit hit, float maxDistance = 100) {
		return ground.Raycast(ray, out hit, maxDistance);
	}

	public bool IsGround(Collider col) {
		return col == ground;
	}
#endregion

#region INPUT
	void Update() {
		if (!init)
			return;
		if (clickDelay > 0)
			clickDelay -= Time.deltaTime;

		UpdateClouds();
		UpdateGroups();
		UpdateTaskPoints();

		if (Input.GetMouseButtonDown(0))
			Press();
		else if (pressed && Input.GetMouseButton(0))
			Hold();
		if (pressed && Input.GetMouseButtonUp(0)) {
			pressed = false;
			if (held != null && holdTime > 0.3f)
				GameUI.instance.CancelMove();
			else if (!dragging && clickDelay <= 0 && !GameUI.instance.OverlapUI())
				Tap(Input.mousePosition);
		}
		UpdateCamera();
	}

	void Press() {
		pressed = false;
		foreach (MoveableObject mo in FindObjectsOfType<MoveableObject>())
			if (mo.IsMoving())
				return;
		// A press on the HUD (a button, a plant tool being dragged) neither taps nor pans.
		if (GameUI.instance.OverlapUI())
			return;
		pressed = true;
		dragging = false;
		held = null;
		holdTime = 0;
		pressPos = Input.mousePosition;
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(pressPos);
		if (GroundRaycast(ray, out hit, 1000))
			dragGround = hit.point;
		if (clickDelay > 0)
			return;
		float best = float.MaxValue;
		foreach (MoveableObject mo in moveableObjects) {
			if (mo != null && mo.gameObject.activeSelf && mo.collider != null && mo.collider.Raycast(ray, out hit, 100)) {
				float d = (hit.point - Camera.main.transform.position).magnitude;
				if (d < best) {
					best = d;
					held = mo;
				}
			}
		}
	}

	/// <summary>
	/// Held still on a moveable object, the move arrow fills from 0.3 s to 1.3 s, then the object
	/// enters move mode; moving the pointer 10 pixels starts a drag that pans the camera.
	/// </summary>
	void Hold() {
		if (!dragging && (Input.mousePosition - pressPos).magnitude > 10) {
			dragging = true;
			if (held != null && holdTime > 0.3f)
				GameUI.instance.CancelMove();
			held = null;
		}
		if (dragging) {
			RaycastHit hit;
			if (GroundRaycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000)) {
				Vector3 delta = dragGround - hit.point;
				delta.y = 0;
				lookAt += delta;
				cameraTarget = lookAt;
				Camera.main.transform.position = lookAt + cameraOffset * zoom;
			}
			return;
		}
		if (held == null)
			return;
		holdTime += Time.deltaTime;
		if (holdTime <= 0.3f)
			return;
		if (holdTime < 1.3f) {
			GameUI.instance.PrepareObjectToMove(held, holdTime - 0.3f);
			return;
		}
		MoveableObject mo = held;
		held = null;
		pressed = false;
		GameUI.instance.MoveObject(mo);
	}

	bool Hit(Collider col, Ray ray, ref float best) {
		RaycastHit hit;
		if (col == null || !col.gameObject.activeSelf || !col.Raycast(ray, out hit, 100))
			return false;
		float d = (hit.point - Camera.main.transform.position).magnitude;
		if (d >= best)
			return false;
		best = d;
		return true;
	}

	/// <summary>
	/// Acts on the nearest thing the tap's ray meets.
	/// </summary>
	void Tap(Vector3 screenPos) {
		Ray ray = Camera.main.ScreenPointToRay(screenPos);
		float best = float.MaxValue;
		EnergyObstacle obstacle = null;
		InteractiveObject io = null;
		ConstructionSite site = null;
		Soil plot = null;
		ProductionSite production = null;

		foreach (EnergyObstacle e in obstacles)
			if (e.IsEnabled() && e.IsVisible() && CanDestroyCloudGroup(e.group) && Hit(e.collider, ray, ref best))
				obstacle = e;
		foreach (InteractiveObject i in interactiveObjects)
			if (i.gameObject.activeSelf && Hit(i.collider, ray, ref best)) {
				obstacle = null;
				io = i;
			}
		foreach (ConstructionSite cs in constructionSites)
			if (cs.gameObject.activeSelf && cs.enabled && cs.IsActive() && !cs.IsDisabled() && Hit(cs.collider, ray, ref best)) {
				obstacle = null;
				io = null;
				site = cs;
			}
		foreach (Soil s in soil)
			if (s.gameObject.activeSelf && Hit(s.collider, ray, ref best)) {
				obstacle = null;
				io = null;
				site = null;
				plot = s;
			}
		foreach (ProductionSite ps in FindObjectsOfType<ProductionSite>())
			if (Hit(ps.GetComponentInChildren<Collider>(), ray, ref best)) {
				obstacle = null;
				io = null;
				site = null;
				plot = null;
				production = ps;
			}

		HideHint();
		GameUI.instance.RemoveAllEnergyLabels();
		foreach (Soil s in soil)
			if (s != plot && s.gameObject.activeSelf)
				s.Select(false);
		if (plot == null)
			GameUI.instance.HidePlantMenu();

		if (obstacle != null) {
			EnergyObstacle e = obstacle;
			GameUI.instance.AddEnergyLabel(e, () => ClearObstacle(e));
		} else if (io != null) {
			io.Activate();
		} else if (site != null) {
			site.Build();
		} else if (plot != null) {
			plot.Select(true);
		} else if (production != null) {
			GameUI.instance.Produce(production);
		}
	}
#endregion
}
