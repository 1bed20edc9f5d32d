/*
 * Moves a parachuting enemy down to a fixed landing point, chosen by the current level and by the
 * GameObject's name, and then marks it as landed. Each frame, unless the game is paused or the
 * Animator's isDeath flag is on, Update steps the object toward its target. When the x coordinate
 * matches, it sets this instance's is_landed and one shared static is_eneN_land flag, hides the
 * parachute object and retags the carried enemy as land1. The static flags are public, are shared
 * by every instance, and are cleared in each instance's Start.
 */
using UnityEngine;

public class enemy1_landing : MonoBehaviour {
	public GameObject parashoot;
	/// <summary>
	/// Retagged land1 on landing. This is whatever object the inspector assigns, which need not be
	/// the object this script moves.
	/// </summary>
	public GameObject enemy_with_parashot;
	/// <summary>
	/// Per-instance latch so the landing steps run only once. Movement keeps running afterwards,
	/// but MoveTowards at the target leaves the position unchanged.
	/// </summary>
	bool is_landed;
	/// <summary>
	/// Slot flags: En1_Land1 sets slot 1, En1_Land2 slot 2, En2_Land1 slot 3 and En2_Land2 slot 4,
	/// at every level that moves them.
	/// </summary>
	public static bool is_ene1_land = false;
	public static bool is_ene2_land;
	public static bool is_ene3_land;
	public static bool is_ene4_land;
	public static bool is_ene5_land;
	/// <summary>
	/// Start overwrites the inspector value with this object's own Animator. Update reads its
	/// isDeath flag every frame, so the object needs one.
	/// </summary>
	public Animator anim;

	// Use this for initialization
	void Start () {
		// Every instance clears all five shared flags in its own Start, so a scene begins with no
		// slot marked as landed.
		is_ene1_land = false;	
		is_ene2_land = false;	
		is_ene3_land = false;	
		is_ene4_land = false;	
		is_ene5_land = false;	
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		// While paused or dying the object is frozen. A level outside 2–10, or a name that a level
		// does not list, leaves the object where it is.
		if (!shoot.is_pause && !anim.GetBool ("isDeath")) {
			if (scene_loading.level == 2) {
				if (gameObject.name == "En1_Land1") {
					// The step is a fixed 0.1 units per frame and is not scaled by Time.deltaTime,
					// so descent speed follows the frame rate. A start 5 units from the target
					// takes 50 frames.
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (70.07f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						// Only x is compared. MoveTowards returns the target itself once the
						// remaining distance is within the step, so the exact float equality holds
						// on arrival.
						if (transform.position.x == 70.07f) {
							is_ene1_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En1_Land2") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (81.69f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 81.69f) {
							is_ene2_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				}
			} else if (scene_loading.level == 3) {
				if (gameObject.name == "En1_Land1") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (70.07f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 70.07f) {
							is_ene1_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En1_Land2") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (81.69f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 81.69f) {
							is_ene2_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				}
			} else if (scene_loading.level == 4) {
				if (gameObject.name == "En1_Land1") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (70.07f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 70.07f) {
							is_ene1_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En1_Land2") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (81.69f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 81.69f) {
							is_ene2_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				}
			} else if (scene_loading.level == 5) {
				if (gameObject.name == "En1_Land1") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (70.07f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 70.07f) {
							is_ene1_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En1_Land2") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (81.69f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 81.69f) {
							is_ene2_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En2_Land1") {
					// Level 5 adds a third lander. It reuses En1_Land2's target point but reports
					// into slot 3.
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (81.69f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 81.69f) {
							is_ene3_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				}
			} else if (scene_loading.level == 6) {
				if (gameObject.name == "En1_Land1") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (70.07f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 70.07f) {
							is_ene1_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En1_Land2") {
					// From level 6, En1_Land2 stops at x 72.65, and the two En2 landers use
					// targets with different z values.
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (72.65f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 72.65f) {
							is_ene2_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En2_Land1") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (81.69f, 0, 110.35f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 81.69f) {
							is_ene3_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En2_Land2") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (76.39f, 0, 100.96f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 76.39f) {
							is_ene4_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				}
			} else if (scene_loading.level == 7 || scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10) {
				if (gameObject.name == "En1_Land1") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (63.13f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 63.13f) {
							is_ene1_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En1_Land2") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (72.65f, 0, 105.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 72.65f) {
							is_ene2_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En2_Land1") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (81.69f, 0, 110.35f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 81.69f) {
							is_ene3_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				} else if (gameObject.name == "En2_Land2") {
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (67.0f, 0, 107.29f), 0.1f);
					if (!is_landed) {
						if (transform.position.x == 67.0f) {
							is_ene4_land = true;
							is_landed = true;
							parashoot.SetActive (false);
							enemy_with_parashot.tag = "land1";
						}
					}
				}
			}
		}
	}
}
