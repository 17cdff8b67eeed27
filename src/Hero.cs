/*
 * Moves a character by hand toward the position that its NavMeshAgent simulates, with fading, idle
 * facing, saved position and a reveal from clouds. MoveTo sets the destination and an optional
 * finish callback. Update waits for LevelManager, restores saved state once and saves the position
 * every frame. It also derives maxAlpha from cloud cover and steps the position, the animator and
 * the facing. After one settled second facing the idle direction, the hero swaps to its impostor
 * sprite and may stop updating. Arriving within 0.7 of the target fires the callback and can start
 * timed hit effects, which FinishDestroy ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;

public class Hero : MonoBehaviour {
	
	public bool turnLeft;
	public bool checkCloud;
	public bool keepUpdating;
	[HideInInspector]
	public int hitEffectsCount = 1;
	public string scriptOnAppear;
	public GameObject autoFollow;
	public GameObject autoTurn;

	public bool disableUpdate;

	/// <summary>
	/// Set on the first Update after LevelManager is initialised, so saved state is restored only
	/// once.
	/// </summary>
	bool init;

	Vector2 smoothDeltaPosition = Vector2.zero;
	Vector2 velocity = Vector2.zero;
	List<Cloud> cachedClouds = new List<Cloud>();
	float impostorTime;
	bool canTurnNormal = true;
	/// <summary>
	/// Starts at -1 so the first SetAlpha call can't match its early-out equality check.
	/// </summary>
	float currentAlpha = -1;
	/// <summary>
	/// Cloud-driven cap that multiplies every alpha. IsVisible counts only exactly 1 as visible.
	/// </summary>
	float maxAlpha = 1;
	float prevMaxAlpha = 1;
	/// <summary>
	/// The maxAlpha that SetAlpha last applied, so a new cloud cap is applied at an unchanged alpha.
	/// </summary>
	float appliedMaxAlpha = 1;
	NavMeshAgent agent;
	Animator anim;
	/// <summary>
	/// MoveTo sets this to 1 and Update counts it down, so MoveTo calls less than about a second
	/// apart are ignored.
	/// </summary>
	float delay;
	/// <summary>
	/// Counts down from 1 after MoveTo and drives the fade-and-warp step near the end of Update.
	/// </summary>
	float delayTeleport;
	bool busy;

	public SpriteRenderer impostor;
	public Material materialNormal;
	public Material materialAlpha;

	bool playDestroyAnimation;
	UnityAction finishEvent;

	/// <summary>
	/// Last requested destination. It is also the point faced while canTurnNormal is false.
	/// </summary>
	Vector3 target;
	bool canTeleport;

	public bool IsVisible() {
		return maxAlpha == 1;
	}

	public GameObject hitEffect;
	public GameObject hitPrefab;
	public float hitEffectDelay;

	/// <summary>
	/// autoFollow waits while this is true.
	/// </summary>
	public bool IsBusy() {
		return anim.GetBool("move") || anim.GetBool("attack") || busy;
	}

	void Start () {
		agent = GetComponent<NavMeshAgent>();
		anim = GetComponentInChildren<Animator>();

		// The agent only simulates the path, and Update copies its nextPosition into the transform
		// so it can smooth, turn and fade the hero.
		agent.updatePosition = false;
		agent.updateRotation = false;

		if (impostor != null) {
			impostor.gameObject.SetActive(false);
		}
	}

	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds(time);
		callback();
	}

	public void MoveTo(Vector3 destination,bool destroy,UnityAction finish) {
		if (delay > 0)
			return;
		busy = true;
		// Flattens the destination to the hero's current height.
		destination.y = transform.position.y;
		delayTeleport = 1;
		agent.ResetPath();
		delay = 1;
		finishEvent = finish;

		playDestroyAnimation = destroy;

		target = destination;
		agent.destination = destination;
		canTeleport = true;

		// Re-syncs the simulation to the drawn position, so the new path starts where the hero
		// actually stands.
		agent.nextPosition = transform.position;

		disableUpdate = false;

		impostorTime = 0;

		if (impostor != null) {
			impostorTime = 0;
			impostor.gameObject.SetActive(false);
			EnableSMRenderer(true);
		}
	}

	/// <summary>
	/// Sets the position several ways and ends with Warp, so the agent's internal position and the
	/// transform agree at the new point.
	/// </summary>
	public void Teleport(Vector3 to) {
		canTeleport = false;
		transform.position = to;
		agent.nextPosition = to;
		agent.destination = to;

		agent.enabled = false;
		transform.position = to;
		agent.enabled = true;
		agent.nextPosition = to;
		agent.ResetPath();

		agent.Warp(to);
	}

	IEnumerator TeleportAndMove(Vector3 to) {
		canTeleport = false;

		// Fades out at 4 per second, about a quarter of a second, then moves the transform and
		// agent, then fades back in at the same rate.
		var alpha = 1f;
		while (alpha > 0) {
			alpha -= Time.deltaTime * 4;
			SetAlpha(alpha);
			yield return new WaitForFixedUpdate();
		}

		transform.position = to;
		agent.nextPosition = to;
		agent.destination = to;

		transform.position = to;
		agent.nextPosition = to;
		agent.ResetPath();

		while (alpha < 1) {
			alpha += Time.deltaTime * 4;
			SetAlpha(alpha);
			yield return new WaitForFixedUpdate();
		}
	}



	void EnableSMRenderer(bool e) {
		var smr = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach(var d in smr) {
			d.enabled = e;
		}
		var mr = gameObject.GetComponentsInChildren<MeshRenderer>();
		foreach(var d in mr) {
			d.enabled = e;
		}
	}

	/// <summary>
	/// Clamps to 0..1 and applies alpha*maxAlpha to each child renderer's _Color. The first
	/// renderer switches to materialNormal at 0.99 or more and to materialAlpha below that. For
	/// example, alpha 1 with maxAlpha 0.5 gives 0.5 and the alpha material.
	/// </summary>
	void SetAlpha(float alpha) {
		if (currentAlpha == alpha && appliedMaxAlpha == maxAlpha)
			return;
		if (alpha < 0)
			alpha = 0;
		if (alpha > 1)
			alpha = 1;

		currentAlpha = alpha;
		appliedMaxAlpha = maxAlpha;
		var r = gameObject.GetComponentsInChildren<Renderer>();
		for (var i = 0;i < r.Length; i++) {
			var d = r[i];
			if (i == 0 && materialAlpha != null && materialNormal != null)
				d.material = alpha * maxAlpha >= 0.99f ? materialNormal : materialAlpha;
			d.material.SetColor("_Color",new UnityEngine.Color(1,1,1,alpha * maxAlpha));
		}

		if (impostor != null) {
			impostor.color = new UnityEngine.Color(1,1,1,alpha * maxAlpha);
		}
	}

	void Update () {
		if (!LevelManager.instance.init)
			return;
		// A hero whose updates are already disabled shows its impostor at once, facing the idle
		// direction with the usual tilt.
		if (impostor != null && !impostor.gameObject.activeSelf && disableUpdate) {
			var idleDirection = Vector3.forward;
			// turnLeft picks Vector3.left and otherwise -forward, so the initial forward is always
			// replaced.
			if (!turnLeft)
				idleDirection = -Vector3.forward;
			else
				idleDirection = Vector3.left;
			transform.forward = idleDirection;

			impostor.gameObject.SetActive(true);
			EnableSMRenderer(false);
			transform.forward = idleDirection;
			// Tilts 15 degrees around the axis (1,0,-1), as the end of Update does.
			transform.rotation = Quaternion.AngleAxis(15,(-Vector3.left - Vector3.forward)) * transform.rotation;
		}

		var guid = GetComponent<Guid>();

		if (!init) {
			init = true;
			if (guid.Contains("x")) {
				// Coordinates are saved as integer tenths. For example, x 12.37 is saved as "123"
				// and restored as 12.3.
				target = new Vector3(float.Parse(guid.Get("x"))/10,float.Parse(guid.Get("y"))/10,float.Parse(guid.Get("z"))/10);
				transform.position = target;
				if (!disableUpdate) {
					agent.destination = target;
					agent.nextPosition = target;
					agent.ResetPath();
				}
			}

			if (guid.Contains("follow")) {
				// Restores the followed object by looking up its saved name.
				autoFollow = GameObject.Find(guid.Get("follow"));
			}

			if (guid.Contains("hidden")) {
				gameObject.SetActive(false);
				return;
			}
		}

		// Saved every frame with truncation toward zero, so -0.05 is saved as "0".
		guid.Add("x",((int)(transform.position.x * 10)).ToString());
		guid.Add("y",((int)(transform.position.y * 10)).ToString());
		guid.Add("z",((int)(transform.position.z * 10)).ToString());

		if (checkCloud && !guid.Contains("activate")) {
			// One minus HaveCloud's result, with anything below 0.5 dropped to 0. For example, a
			// result of 0.3 gives 0.7, which the block below raises to 1 when it differs from the
			// previous value.
			maxAlpha = 1.0f - LevelManager.instance.HaveCloud(transform.position,cachedClouds,false);

			if (maxAlpha < 0.5f)
				maxAlpha = 0;

			// An empty cached cloud list counts as uncovered. The appear script then runs and the
			// "activate" key stops this block in later frames and after reload.
			if (cachedClouds.Count == 0) {
				guid.Add("activate");
				GameUI.instance.ParseScript(scriptOnAppear);
				checkCloud = false;
				cachedClouds.Clear();
			}

			if (prevMaxAlpha != maxAlpha) {
				if (maxAlpha > 0.5f)
					maxAlpha = 1.0f;
				prevMaxAlpha = maxAlpha;
				// A hero that has not faded yet (-1) stands at full alpha under the new cap.
				SetAlpha(currentAlpha < 0 ? 1 : currentAlpha);
				if (prevMaxAlpha == 1) {
					guid.Add("activate");
					GameUI.instance.ParseScript(scriptOnAppear);
					cachedClouds.Clear();
				}
			}
		}

		delay -= Time.deltaTime;
		if (autoFollow != null && maxAlpha == 1 && !IsBusy()) {
			// Aims for a point one unit from the followed object on the hero's side. It moves only
			// when more than one unit from that point, and following turns off cloud checking.
			var followPoint = autoFollow.transform.position + ((transform.position - autoFollow.transform.position).normalized * 1);

			if ((followPoint-transform.position).magnitude > 1) {
				MoveTo(followPoint,false,null);
				checkCloud = false;
			}
		}

		if (disableUpdate)
			return;

		var worldDeltaPosition = agent.nextPosition - transform.position;

		// Map 'worldDeltaPosition' to local space
		var dx = Vector3.Dot (transform.right, worldDeltaPosition);
		var dy = Vector3.Dot (transform.forward, worldDeltaPosition);
		Vector2 deltaPosition = new Vector2 (dx, dy);

		// Low-pass filter the deltaMove
		var smooth = Mathf.Min(1.0f, Time.deltaTime/0.15f);
		// The blend factor is deltaTime/0.15 capped at 1, about 0.11 per frame at 60 frames per
		// second.
		smoothDeltaPosition = Vector2.Lerp (smoothDeltaPosition, deltaPosition, smooth);

		// Update velocity if time advances
		if (Time.deltaTime > 1e-5f)
		  velocity = smoothDeltaPosition / Time.deltaTime;

		// check state
		var shouldMove = velocity.magnitude > 0.5f && agent.remainingDistance > agent.radius || (transform.position - agent.nextPosition).magnitude > 0.1f;

		// Update animation parameters
		anim.SetBool("move", shouldMove);
		// The position before this frame's step lets the facing follow the actual movement rather
		// than the agent's simulation.
		var prevPosition = transform.position;
		if ((agent.nextPosition - transform.position).magnitude > 0.01f) {
			// Chases the simulated position at up to 10 units per second.
			transform.position = Vector3.MoveTowards(transform.position,agent.nextPosition,Time.deltaTime * 10);
		}

		var prevDelayTeleport = delayTeleport;
		delayTeleport -= Time.deltaTime;
		if (shouldMove && (prevPosition-transform.position).magnitude > 0.01f) {
			// The turn rate scales with agent.speed, and moving always brings back the full mesh.
			transform.forward = Vector3.Slerp(transform.forward,transform.position-prevPosition,Time.deltaTime * 15*agent.speed);
			if (impostor != null) {
				impostorTime = 0;
				impostor.gameObject.SetActive(false);
				EnableSMRenderer(true);
			}
		} else {
			// Fades back in at 4 per second while the hero stands.
			SetAlpha(currentAlpha + Time.deltaTime * 4);
			if (canTurnNormal) {
				if (autoTurn == null) {
					var idleDirection = Vector3.forward;
					if (!turnLeft)
						idleDirection = -Vector3.forward;
					else
						idleDirection = Vector3.left;
					transform.forward = Vector3.Slerp(transform.forward,idleDirection,Time.deltaTime * 10);
					// Once within 0.2 of the idle direction, the hero snaps to it. After more than
					// a second there it clears busy, shows the impostor and disables further
					// updates unless keepUpdating is set. The return skips the tilt and the
					// arrival check this frame.
					if ((transform.forward-idleDirection).magnitude < 0.2f && !disableUpdate) {
						transform.forward = idleDirection;
						impostorTime += Time.deltaTime;
						if (impostorTime > 1) {
							busy = false;
							if (impostor != null && !impostor.gameObject.activeSelf) {
								impostor.gameObject.SetActive(true);
								EnableSMRenderer(false);
							}
							transform.forward = idleDirection;
							if (!keepUpdating)
								disableUpdate = true;
							return;
						}
					}
				} else {
					if ((autoTurn.transform.position-transform.position).magnitude > 0) {
						transform.forward = Vector3.Slerp(transform.forward,autoTurn.transform.position-transform.position,Time.deltaTime * 30);
					}
				}
			} else {
				// After arrival, until FinishDestroy, the hero keeps facing the last target and
				// shows the mesh instead of the impostor.
				if ((target - transform.position).magnitude > 0) {
					transform.forward = Vector3.Slerp(transform.forward,target-transform.position,Time.deltaTime * 30);
				}

				if (impostor != null) {
					impostorTime = 0;
					impostor.gameObject.SetActive(false);
					EnableSMRenderer(true);
				}
			}
		}

		// Still more than one unit from the target: the hero fades out while delayTeleport is in
		// 0..0.25, warps on the frame it crosses zero, and otherwise fades in and walks at speed 3. For
		// example, a hero still far away 0.75 seconds after MoveTo starts fading and jumps at 1
		// second.
		if ((target-transform.position).magnitude > 1) {
			if (delayTeleport >= 0 && delayTeleport < 0.25f) {
				SetAlpha(currentAlpha - Time.deltaTime * 4);
			} else if (prevDelayTeleport >= 0 && delayTeleport < 0) {
				agent.Warp(agent.destination);
			} else {
				SetAlpha(currentAlpha + Time.deltaTime * 4);
				agent.speed = 3;
			}
		}

		// Tilt applied after facing every frame. The next frame's Slerp starts from this tilted
		// forward.
		transform.rotation = Quaternion.AngleAxis(15,(-Vector3.left - Vector3.forward)) * transform.rotation;

		if (finishEvent != null && (transform.position-target).magnitude < 0.7f ) {
			// Cleared before the call so the callback fires only once. canTurnNormal false makes
			// the hero face the target.
			var e = finishEvent;
			finishEvent = null;
			canTurnNormal = false;

			if (playDestroyAnimation) {
				busy = true;
				anim.SetBool("attack",true);
			} else {
				busy = false;
			}

			if (playDestroyAnimation && hitPrefab != null) {
				// Values below 1 become 1, and values above 2 are lowered by one for good on each
				// arrival, so 4 becomes 3.
				if (hitEffectsCount < 1)
					hitEffectsCount = 1;

				if (hitEffectsCount > 2)
					hitEffectsCount--;

				for(var i = 1; i <= hitEffectsCount;i++) {
					// Effect i spawns after hitEffectDelay*i + i - 1 seconds. With a delay of 0.5
					// and two effects, they spawn at 0.5 and 2.0, and each is destroyed 2 seconds
					// later.
					StartCoroutine(waitThenCallback(hitEffectDelay * i + i * 1 - 1,() => {
						var tmp = Instantiate(hitPrefab);
						if (hitEffect != null) {
							tmp.transform.SetParent(hitEffect.transform);
						}
						else {
							tmp.transform.SetParent(transform);
						}

						tmp.transform.localPosition = Vector3.zero;
						tmp.transform.localScale = Vector3.one;
						GameObject.Destroy(tmp,2);
					}));
				}

				// busy clears at the same moment the last effect spawns.
				StartCoroutine(waitThenCallback(hitEffectDelay * hitEffectsCount + hitEffectsCount * 1 - 1,() => {
					busy = false;
				}));
			}

			if (e != null)
				e();

			// Resetting the destination to the current position stops the agent at the arrival
			// point.
			agent.destination = transform.position;
		}
	}

	public void FinishDestroy() {
		anim.SetBool("attack",false);
		canTurnNormal = true;
	}
}
