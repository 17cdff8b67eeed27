/*
 * Keeps a farm plot's crop as string entries on its Guid component: "grow" holds the crop id,
 * "start" the planting time as a DateTime binary and "max" the growth time in minutes. Grow plants
 * a seed on an empty plot, or with "sickle" turns a fully grown crop into loot and clears those
 * keys. Both paths also advance tutorial steps through flags on a separate "DefaultSoil" Guid and
 * open dialogs. GrowStage turns elapsed time into a 0–1 fraction, and Update uses it every frame
 * to show one growth-stage child of the matching plant. Update also restores the plot's stored
 * x/y/z position once and writes it back whenever the plot moves.
 */
using System.Collections.Generic;
using UnityEngine;
using CloudOnce;

public class Soil : MonoBehaviour
{
	/// <summary>
	/// Each entry's name must equal a crop id stored under "grow", and its children are the growth
	/// stages in order, from first to last.
	/// </summary>
	public List<GameObject> plants;
	public GameObject highlight;
	public string task;

	private Guid guid;

	[HideInInspector]
	public Collider collider;

	/// <summary>
	/// Last position written to the Guid; init stays false until the first restore-and-store pass
	/// in Update.
	/// </summary>
	private Vector3 pos;
	private bool init;

	private void Start()
	{
		collider = GetComponentInChildren<Collider>();
		guid = GetComponent<Guid>();
		foreach(GameObject g in plants) {
			g.SetActive(false);
		}
		highlight.SetActive(false);
	}

	public void Select(bool b) {
		highlight.SetActive(b);
		if (!b)
			return;

		GameUI.instance.ShowPlantMenu(this);
	}

	public void Fertilize() {
		if (guid.Contains("grow")) {
			// Moving the start back one day makes any crop with a max of at most 1440 minutes
			// fully grown, because GrowStage caps at 1; for example, max 60 gives 1440 / 60,
			// clamped to 1.0.
			guid.Add("start", (Backend.currentTime.AddDays(-1.0f).ToBinary().ToString()));
			return;
		}
	}

	public void Grow(string plant, int maxTime) {
		// Tutorial flags such as sickleflax2, ship and potatocount are read and written on this
		// separate Guid named DefaultSoil, never on the plot's own, after it is passed to
		// GameUI.instance.AssignGuid.
		Guid defaultSoil = new Guid();
		defaultSoil.guid = "DefaultSoil";
		GameUI.instance.AssignGuid(defaultSoil);

		// An occupied plot ignores every new seed, and only a sickle on a crop whose GrowStage has
		// reached 1.0 does anything; an empty plot ignores the sickle and fertilizer and plants
		// anything else.
		if (guid.Contains ("grow")) {
			// SICKLE
			if (plant == "sickle") {
				if (GrowStage () >= 1.0f) {
					GameUI.instance.AddLoot(Camera.main.WorldToScreenPoint(transform.position), guid.Get ("grow", ""), 1, 1);

					// The crop id is kept before its keys are removed, because the task checks
					// below still need it.
					string grew = guid.Get ("grow", "");
					guid.Remove ("grow");
					guid.Remove ("start");
					guid.Remove ("max");

					// TASKS
					if (!defaultSoil.Contains ("sickleflax2") && grew == "flax") {
						// Each harvest step fires once, when the inventory holds at least 4 of
						// that crop after this harvest; the flag added next stops it from
						// repeating.
						if (GameUI.instance.GetItemCount ("flax") >= 4) {
							defaultSoil.Add ("sickleflax2");
							GameUI.instance.plant.RemovePlantingTool();
							GameUI.instance.ShowDialog ("camp_girl_5");
						}
					}

					if (!defaultSoil.Contains ("sicklemandragora") && grew == "mandragora") {
						if (GameUI.instance.GetItemCount ("mandragora") >= 4) {
							defaultSoil.Add ("sicklemandragora");
							GameUI.instance.plant.RemovePlantingTool();
							GameUI.instance.ShowDialog ("camp_mage_cauldron_2");
						}
					}

					if (!defaultSoil.Contains ("sicklepotato") && grew == "potato") {
						if (GameUI.instance.GetItemCount ("potato") >= 4) {
							defaultSoil.Add ("sicklepotato");
							GameUI.instance.plant.RemovePlantingTool();
							GameUI.instance.ShowDialog ("camp_mage_campfire_3");
						}
					}
				}
				return;
			}
			return;
		} else if (plant == "sickle" || plant == "fertilizer") {
			return;
		}

		// PLANT
		guid.Add ("start", (Backend.currentTime.ToBinary().ToString()));
		guid.Add ("grow", plant);
		guid.Add ("max", "" + maxTime);

		if (!defaultSoil.Contains ("ship") && plant == "potato") {
			// Counts potato plantings until the ship flag is set: the fourth planting stores "4",
			// sets ship and shows the dialog, and after that this block is skipped.
			int potatoCount = int.Parse (defaultSoil.Contains ("potatocount") ? defaultSoil.Get ("potatocount", "") : "0") + 1;
			defaultSoil.Add ("potatocount", "" + potatoCount);

			if (potatoCount >= 4) {
				defaultSoil.Add ("ship");

				GameUI.instance.plant.RemovePlantingTool();

				GameUI.instance.ShowDialog ("camp_mage_7");
			}
		}

		if (!defaultSoil.Contains ("addedfertilizer") && plant == "flax") {
			defaultSoil.Add ("addedfertilizer");

			GameUI.instance.plant.RemovePlantingTool();

			GameUI.instance.ShowDialog ("camp_mage_6");
		}
	}

	/// <summary>
	/// Returns the time elapsed since planting, or zero when nothing grows or no plant child has
	/// the crop's name; it also activates that plant.
	/// </summary>
	public System.TimeSpan GetGrownTimeSpan() {
		if (guid.Contains ("grow")) {
			GameObject plant = plants.Find (delegate (GameObject p) {
				return p.name == guid.Get ("grow", "");
			});
			if (plant != null) {
				plant.SetActive(true);
				System.DateTime start = System.DateTime.FromBinary (long.Parse (guid.Get ("start", "")));
				return Backend.currentTime.Subtract (start);
			}
		}
		return new System.TimeSpan(0);
	}

	public string GetName() {
		return guid.Get ("grow", "");
	}

	/// <summary>
	/// Returns the planting time plus max minutes minus now, clamped to zero; for example, planted
	/// at 10:00 with max 30, at 10:20 it gives 10 minutes.
	/// </summary>
	public System.TimeSpan GetRemainingTimeSpan() {
		if (guid.Contains ("grow")) {
			GameObject plant = plants.Find (delegate (GameObject p) {
				return p.name == guid.Get ("grow", "");
			});
			if (plant != null) {
				plant.SetActive(true);
				System.DateTime end = System.DateTime.FromBinary (long.Parse (guid.Get ("start", ""))).AddMinutes(int.Parse(guid.Get ("max", "")));
				if (System.DateTime.Compare(Backend.currentTime, end) >= 0) {
					return new System.TimeSpan(0);
				}
				return end.Subtract (Backend.currentTime);
			}
		}
		return new System.TimeSpan(0);
	}

	/// <summary>
	/// Elapsed minutes divided by max, clamped to 0..1; 45 minutes against max 60 gives 0.75. A
	/// zero span returns before "max" is parsed.
	/// </summary>
	public float GrowStage() {
		System.TimeSpan span = GetGrownTimeSpan ();
		if (span == new System.TimeSpan(0)) {
			return 0.0f;
		}

		int max = int.Parse (guid.Get ("max", ""));
		float value = (float)span.TotalMilliseconds / 60.0f / 1000;
		if (value > 0.0f) {
			float ret = value / max;
			if (ret > 1.0f) {
				ret = 1.0f;
			}
			return ret;
		}
		return 0.0f;
	}

	// Update is called once per frame
	private void Update ()
	{
		if (!LevelManager.instance.init) {
			return;
		}

		// Runs on the first frame after LevelManager is initialised and again whenever the plot
		// has moved, so the stored position follows drags.
		if (!init || transform.position != pos) {
			if (!init && guid.Contains("x")) {
				// Positions are stored as truncated tenths, so a stored "125" restores as 12.5,
				// and 12.57 is saved as 125.
				transform.position = new Vector3(float.Parse(guid.Get("x", "")) / 10.0f, float.Parse(guid.Get("y", "")) / 10.0f, float.Parse(guid.Get("z", "")) / 10.0f);
			}
			pos = transform.position;

			guid.Add("x", "" + (int)(transform.position.x * 10));
			guid.Add("y", "" + (int)(transform.position.y * 10));
			guid.Add("z", "" + (int)(transform.position.z * 10));

			init = true;
		}

		if (guid.Contains ("grow")) {
			GameObject plant = plants.Find(delegate (GameObject p) {
				return p.name == guid.Get("grow", "");
			});
			if (plant != null) {
				float value = GrowStage ();
				plant.SetActive(true);
				// Picks one stage child: with 4 children and a value of 0.5, (int)(0.5 * 3) = 1
				// selects the second child, and only a value of 1.0 reaches the last child.
				int stage = (int)((value) * (plant.transform.childCount - 1.0f));
				int n = 0;
				foreach (Transform child in plant.transform) {
					child.gameObject.SetActive(n == stage);
					n++;
				}
			}
		} else {
			// An empty plot hides every plant model.
			foreach (GameObject g in plants) {
				g.SetActive(false);
			}
		}
	}
}
