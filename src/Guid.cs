/*
 * Gives a scene object a short identifier and a key/value store held in a GuidSavedState that is
 * attached from outside through Assign. Contains, Clear and Remove do nothing when no state, or a
 * state with an empty identifier, is attached. Add asks GameUI.instance.AssignGuid to attach one
 * first. Add(key) stores a flag with the value "true" only if the key is absent.
 */
using System.Collections.Generic;
using UnityEngine;

public class Guid : MonoBehaviour {
	[HideInInspector]
	public GuidSavedState state;
	[SerializeField]
	public string guid;

	public void Assign(GuidSavedState savedState) {
		state = savedState;
	}

	public bool Contains(string key) {
		if (state == null || state.guid.Length == 0)
			return false;
		return state.state.Find(f=>f.key == key) != null;
	}

	public void Clear() {
		if (state == null || state.guid.Length == 0)
			return;
		state.state.Clear();
	}

	public void Remove(string key) {
		if (state == null || state.guid.Length == 0)
			return;
		var found = state.state.Find(f=>f.key == key);
		if (found != null)
			state.state.Remove(found);
	}

	public void Add(string key) {
		if (Contains(key))
			return;

		Add(key,"true");
	}

	/// <summary>
	/// Keys stay unique, so an existing entry is overwritten rather than duplicated.
	/// </summary>
	public void Add(string key,string value) {
		if (state == null || state.guid.Length == 0)
			GameUI.instance.AssignGuid(this);

		var guidData = state.state.Find(f=>f.key == key);
		if (guidData != null) {
			guidData.val = value;
		} else {
			guidData = new GuidState();
			guidData.key = key;
			guidData.val = value;
			state.state.Add(guidData);
		}
	}

	/// <summary>
	/// Unlike the other readers, this checks only for null state, so an attached state with an
	/// empty identifier still returns its stored values.
	/// </summary>
	public string Get(string key,string def = "") {
		if (state == null)
			return def;
		var found = state.state.Find(f=>f.key == key);
		if (found != null)
			return found.val;
		return def;
	}

	/// <summary>
	/// Keeps only the first six characters of a freshly generated GUID string.
	/// </summary>
	public void Generate() {
		guid = System.Guid.NewGuid().ToString().Substring(0,6);
	}
}
