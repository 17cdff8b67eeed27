/*
 * A level object that produces goods from recipes; a tap opens GameUI's Produce panel for it. The
 * queue is kept on the site's Guid: currentSlots (queued products), and per slot N slotN (the
 * product id), maxN (its production time in seconds) and, for slot 0 only, startN (DateTime
 * binary). Slot 0 produces, later slots wait; a finished slot 0 stays complete until Take collects
 * it, which starts the next one.
 */
using System;
using UnityEngine;

public class ProductionSite : MonoBehaviour {
	/// <summary>
	/// Name of the Produce panel avatar shown for this site (a hero name, such as girl or mage).
	/// </summary>
	public string avatar;
	/// <summary>
	/// Recipes: Product.recipe entries read "id:count" or "id", result is the product id, time its
	/// production time in seconds and speedupPrice the crystals that finish it at once.
	/// </summary>
	public Product[] products;
	/// <summary>
	/// The site's own Guid; its id is the panel title (a localisation key) and holds the queue.
	/// </summary>
	public Guid guid;

	public int GetCurrentSlots() {
		return int.Parse(guid.Get("currentSlots", "0"));
	}

	/// <summary>
	/// Queues p when the inventory holds its whole recipe, taking the items; a product queued into
	/// an empty queue starts at once. from is the product icon's screen point.
	/// </summary>
	public void Produce(Product p, Vector3 from) {
		foreach (string r in p.recipe) {
			string[] c = r.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
			if (GameUI.instance.GetItemCount(c[0]) < (c.Length > 1 ? int.Parse(c[1]) : 1))
				return;
		}
		foreach (string r in p.recipe) {
			string[] c = r.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
			GameUI.instance.RemoveItem(c[0], c.Length > 1 ? int.Parse(c[1]) : 1);
		}

		int n = GetCurrentSlots();
		guid.Add("slot" + n, p.result);
		guid.Add("max" + n, p.time.ToString());
		if (n == 0)
			guid.Add("start0", Backend.currentTime.ToBinary().ToString());
		guid.Add("currentSlots", (n + 1).ToString());
		GameUI.instance.needSave = true;
	}

	/// <summary>
	/// Null for a slot past the queue. A waiting slot reports its whole time as remaining.
	/// </summary>
	public ProductProductionState GetProductState(int i) {
		if (i < 0 || i >= GetCurrentSlots())
			return null;

		ProductProductionState state = new ProductProductionState();
		state.name = guid.Get("slot" + i);
		state.producing = i == 0;
		state.remainingTime = TimeSpan.FromSeconds(int.Parse(guid.Get("max" + i, "0")));
		Product p = Array.Find(products, pr => pr.result == state.name);
		state.speedupPrice = p != null ? p.speedupPrice : 0;

		if (state.producing) {
			DateTime end = DateTime.FromBinary(long.Parse(guid.Get("start0"))).Add(state.remainingTime);
			state.remainingTime = end - Backend.currentTime;
			state.complete = state.remainingTime <= TimeSpan.Zero;
			if (state.complete)
				state.remainingTime = TimeSpan.Zero;
		}
		return state;
	}

	/// <summary>
	/// Finishes the producing slot for its speedupPrice in crystals; false when they are short.
	/// A slot that is not producing, or already complete, is left as it is.
	/// </summary>
	public bool SpeedUp(int i) {
		ProductProductionState state = GetProductState(i);
		if (state == null || !state.producing || state.complete)
			return true;
		if (CloudOnce.CloudVariables.Crystals < state.speedupPrice)
			return false;

		CloudOnce.CloudVariables.Crystals -= state.speedupPrice;
		guid.Add("start0", Backend.currentTime.AddSeconds(-int.Parse(guid.Get("max0"))).ToBinary().ToString());
		GameUI.instance.needSave = true;
		return true;
	}

	/// <summary>
	/// Collects a complete slot as loot flying from the site, moves the waiting slots up and
	/// starts the next one now.
	/// </summary>
	public void Take(int i) {
		ProductProductionState state = GetProductState(i);
		if (state == null || !state.complete)
			return;

		GameUI.instance.AddLoot(Camera.main.WorldToScreenPoint(transform.position), state.name);

		int n = GetCurrentSlots();
		for (int k = i; k < n - 1; k++) {
			guid.Add("slot" + k, guid.Get("slot" + (k + 1)));
			guid.Add("max" + k, guid.Get("max" + (k + 1)));
		}
		guid.Remove("slot" + (n - 1));
		guid.Remove("max" + (n - 1));
		guid.Remove("start0");
		if (n > 1)
			guid.Add("start0", Backend.currentTime.ToBinary().ToString());
		guid.Add("currentSlots", (n - 1).ToString());
		GameUI.instance.needSave = true;
	}

	Vector3 pos;
	bool placed;

	// Like Soil: once the level is up the stored position comes back (not while the object is
	// being placed), then the position is stored whenever it changes.
	void Update() {
		if (!LevelManager.instance.init)
			return;
		if (!placed || transform.position != pos) {
			MoveableObject mo = GetComponent<MoveableObject>();
			if (!placed && guid.Contains("x") && (mo == null || !mo.IsMoving()))
				transform.position = new Vector3(float.Parse(guid.Get("x")) / 10f, float.Parse(guid.Get("y")) / 10f, float.Parse(guid.Get("z")) / 10f);
			pos = transform.position;
			guid.Add("x", "" + (int)(transform.position.x * 10));
			guid.Add("y", "" + (int)(transform.position.y * 10));
			guid.Add("z", "" + (int)(transform.position.z * 10));
			placed = true;
		}
	}
}
