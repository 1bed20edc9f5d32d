/*
 * Drives one landing enemy soldier: once its landing flag is raised and its object name matches,
 * it walks to a level-specific point, turns toward the player and fires on a timed cycle that
 * drains the player's shared health. Start picks the target points from scene_loading.level and
 * resets pause and time scale. Update moves and turns the soldier and starts each shot. enemy_fire
 * chains Invoke timers through isShoot2, ausio_sound_play and isShoot1. Player health lives in the
 * static enemy.deathCount on a 0 to 100 scale; PlayerHealth lowers it and mirrors it into the
 * health bar and blood overlay, and the game-over scene loads when it reaches zero.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
public class enemy3 : MonoBehaviour {

	/// <summary>
	/// Hides the inherited transform member and is assigned from GetComponent in Start; all
	/// movement and turning below go through it.
	/// </summary>
	Transform transform;
	Animator anim;
	Animator anim2;
	int current;
	Rigidbody rb;
	public AudioSource[] audioSource;
	public GameObject bullet, bulletHole;
	public float counter;
	public GameObject fps;
	public GameObject enemy_rotation;
	public float delayTime;
	Transform myTransform,cameraHolder;
	bool is_enemy_move=true;
	int i_rotate;
	bool is_fire;
	bool is_shoot_by_enemy=true;
	float movementSpeed=5f;
	Text health;
	public float rotationSpeed = 0.5f;
	private float currentRotation = 1;
	/// <summary>
	/// Set on the first shot so that only this shot gets the two-second delay; later shots fire as
	/// soon as the lock clears.
	/// </summary>
	bool is_first_fire=false;
	Scrollbar healthBar;
	Image blood;
	float alpha_value;
	Color c;
	bool is_fire_on_death;
	AudioSource bullet_on_fps;
	/// <summary>
	/// Walk targets for the four named soldiers, set per level in Start; any point a level does not
	/// assign stays at (0,0,0).
	/// </summary>
	Vector3 point1, point2, point3, point4;
	bool is_show = false;
	void Start () {
		// Invoke timers run on scaled time, so a time scale left at zero would stop every shot
		// cycle; this restores normal speed and clears the shared pause flag before the first
		// Update.
		Time.timeScale = 1;
		shoot.is_pause=false;
		this.is_fire=false;
		healthBar = GameObject.FindWithTag ("healthBar").GetComponent<Scrollbar> ();
		transform = GetComponent<Transform> ();
		anim = GetComponent <Animator>();
		blood = GameObject.FindWithTag ("fps_blood").GetComponent<Image> ();

		// Levels not listed here, such as level 1, set no points. Level 9 skips point2, and level
		// 10 skips point2 and point4.
		if (scene_loading.level == 2) {
			point1 = new Vector3 (56.3f, 0, 86.6f);
			point2 = new Vector3 (94.81f, 0, 105.162f);
		} else if (scene_loading.level == 3) {
			point1 = new Vector3 (73.13f, 0, 95.09f);
			point2 = new Vector3 (87.26f, 0, 97.39f);
		} else if (scene_loading.level == 4) {
			point1 = new Vector3 (73.13f, 0, 95.09f);
			point2 = new Vector3 (80.21f, 0, 93.77f);
		} else if (scene_loading.level == 5) {
			point1 = new Vector3 (68.37f, 0, 93.36f);
			point2 = new Vector3 (80.75f, 0, 92.88f);
			point3 = new Vector3 (81.21f, 0, 94.84f);
		} else if (scene_loading.level == 6) {
			point1 = new Vector3 (68.37f, 0, 93.36f);
			point2 = new Vector3 (50.37f, 0, 102.5f);
			point3 = new Vector3 (90.28f, 0, 103.6f);
			point4 = new Vector3 (78.11f, 0, 88.15f);
		} else if (scene_loading.level == 7) {
			point1 = new Vector3 (62.08f, 0, 82.82f);
			point2 = new Vector3 (50.37f, 0, 102.5f);
			point3 = new Vector3 (85.71f, 0, 97.24f);
			point4 = new Vector3 (61.52f, 0, 85.31f);
		} else if (scene_loading.level == 8) {
			point1 = new Vector3 (54.42f, 0, 80.35f);
			point2 = new Vector3 (43.91f, 0, 84.91f);
			point3 = new Vector3 (49.46f, 0, 92.16f);
			point4 = new Vector3 (59.527f, 0, 89.18f);
		} else if (scene_loading.level == 9) {
			point1 = new Vector3 (62.08f, 0, 82.82f);
			point3 = new Vector3 (85.71f, 0, 97.24f);
			point4 = new Vector3 (79.15f, 0, 101.82f);
		} else if (scene_loading.level == 10) {
			point1 = new Vector3 (62.08f, 0, 82.82f);
			point3 = new Vector3 (90.71f, 0, 97.24f);
		}
		// Empty slots fall back to this object's own AudioSource; ausio_sound_play reads slots 0
		// and 1, so the array needs at least two entries.
		for(int a=0;a<audioSource.Length;a++) {
			if (audioSource[a] == null) audioSource[a]=GetComponent<AudioSource>();
		}
	}
	void Update()
	{
		// Checked before the pause test, so the game-over scene loads even while paused once
		// player health is gone.
		if (enemy.deathCount <= 0f) {
			Application.LoadLevel ("game_over_scene");
		}
		
		if (!shoot.is_pause) {
			if (enemy.deathCount > 0f) {
				// Each soldier runs only the branch whose landing flag is up and whose object name
				// matches; an object with any other name does nothing here.
				if (enemy1_landing.is_ene1_land && name == "En1_Land1") {
					tag = "land1";
					anim.SetBool ("isWalk", true);
					if (!anim.GetBool ("isDeath")) {
						// Steps at most 0.2 units per call, not scaled by Time.deltaTime, so
						// walking speed follows the frame rate: at 60 frames per second that is 12
						// units a second.
						transform.position = Vector3.MoveTowards (transform.position, point1, 0.2f);
					}
					// Arrival is judged on x alone, within 1 unit for point1 and 0.2 for the other
					// points; z is never compared, so a soldier whose x matches early counts as
					// arrived.
					if (transform.position.x < point1.x + 1 && transform.position.x > point1.x - 1) {
						if (!anim.GetBool ("isDeath")) {
							anim.SetBool ("isWalk", false);
							Vector3 direction = (fps.transform.position - transform.position).normalized;
							Quaternion lookRotation = Quaternion.LookRotation (direction);
							// With rotationSpeed 0.5 and a 60 fps frame of about 0.0167 s, t is
							// about 0.008, so each frame closes under one percent of the remaining
							// angle and the turn eases in slowly.
							transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, rotationSpeed * Time.deltaTime);
						} else if (anim.GetBool ("isDeath")) {
							// A dead soldier has its pitch zeroed while yaw and roll are kept.
							transform.eulerAngles = new Vector3 (0f, transform.eulerAngles.y, transform.eulerAngles.z);
						}

						// is_fire acts as a fire lock. It is set here and cleared only by
						// isShoot1, four seconds after enemy_fire, so at most one shot cycle runs
						// per four seconds.
						if (!is_fire) {
							// Firing starts only after the player has at least one kill. If
							// ENEMYLEFT is 0 after the first shot, the lock is set but enemy_fire
							// is not called, so nothing schedules isShoot1 and this soldier stays
							// locked.
							if (shoot.killEnemy >= 1) {
								is_fire = true;
								if (!is_first_fire) {
									is_first_fire = true;
									Invoke ("enemy_fire", 2f);
								} else if (is_first_fire && PlayerPrefs.GetInt ("ENEMYLEFT") != 0) {
									enemy_fire ();
								}
							}
						}
					} else {
						if (!anim.GetBool ("isDeath")) {
							Vector3 direction = (point1 - transform.position).normalized;
							Quaternion lookRotation = Quaternion.LookRotation (direction);
							// Quaternion.Slerp clamps t to 1, so t = 2 snaps the soldier straight
							// to face its target point every frame.
							transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, 2f);
						}
					}
				} else if (enemy1_landing.is_ene2_land && name == "En1_Land2") {
					tag = "land1";
					anim.SetBool ("isWalk", true);
					if (!anim.GetBool ("isDeath")) {
						transform.position = Vector3.MoveTowards (transform.position, point2, 0.2f);
					}
					// Same steps as the point1 branch, but with a tighter 0.2-unit arrival window
					// on x.
					if (transform.position.x < point2.x + 0.2f && transform.position.x > point2.x - 0.2f) {
						if (!anim.GetBool ("isDeath")) {
							anim.SetBool ("isWalk", false);
							Vector3 direction = (fps.transform.position - transform.position).normalized;
							Quaternion lookRotation = Quaternion.LookRotation (direction);
							transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, rotationSpeed * Time.deltaTime);
						} else if (anim.GetBool ("isDeath")) {
							transform.eulerAngles = new Vector3 (0f, transform.eulerAngles.y, transform.eulerAngles.z);
						}

						if (!is_fire) {
							
							if (shoot.killEnemy >= 1) {
								is_fire = true;
								if (!is_first_fire) {
									is_first_fire = true;
									Invoke ("enemy_fire", 2f);
								} else if (is_first_fire && PlayerPrefs.GetInt ("ENEMYLEFT") != 0) {
									enemy_fire ();
								}
							}
						}
					} else {
						if (!anim.GetBool ("isDeath")) {
							Vector3 direction = (point2 - transform.position).normalized;
							Quaternion lookRotation = Quaternion.LookRotation (direction);
							transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, 2f);
						}
					}
				} else if (enemy1_landing.is_ene3_land && name == "En2_Land1") {
					tag = "land1";
					anim.SetBool ("isWalk", true);
					if (!anim.GetBool ("isDeath")) {
						transform.position = Vector3.MoveTowards (transform.position, point3, 0.2f);
					}
					// On levels 2 to 4 point3 is never assigned, so this soldier walks toward
					// (0,0,0).
					if (transform.position.x < point3.x + 0.2f && transform.position.x > point3.x - 0.2f) {
						if (!anim.GetBool ("isDeath")) {
							anim.SetBool ("isWalk", false);
							Vector3 direction = (fps.transform.position - transform.position).normalized;
							Quaternion lookRotation = Quaternion.LookRotation (direction);
							transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, rotationSpeed * Time.deltaTime);
						} else if (anim.GetBool ("isDeath")) {
							transform.eulerAngles = new Vector3 (0f, transform.eulerAngles.y, transform.eulerAngles.z);
						}
						if (!is_fire) {
							if (shoot.killEnemy >= 1) {
								is_fire = true;
								if (!is_first_fire) {
									is_first_fire = true;
									Invoke ("enemy_fire", 2f);

								} else if (is_first_fire && PlayerPrefs.GetInt ("ENEMYLEFT") != 0) {
									enemy_fire ();
								}
							}
						}
					} else {
						if (!anim.GetBool ("isDeath")) {
							Vector3 direction = (point3 - transform.position).normalized;
							Quaternion lookRotation = Quaternion.LookRotation (direction);
							transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, 2f);
						}
					}
				} else if (enemy1_landing.is_ene4_land && name == "En2_Land2") {
					tag = "land1";
					anim.SetBool ("isWalk", true);
					if (!anim.GetBool ("isDeath")) {
						transform.position = Vector3.MoveTowards (transform.position, point4, 0.2f);
					}
					// point4 is unassigned on levels 2 to 5 and on level 10, so there this soldier
					// heads for (0,0,0).
					if (transform.position.x < point4.x + 0.2f && transform.position.x > point4.x - 0.2f) {
						if (!anim.GetBool ("isDeath")) {
							anim.SetBool ("isWalk", false);
							Vector3 direction = (fps.transform.position - transform.position).normalized;
							Quaternion lookRotation = Quaternion.LookRotation (direction);
							transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, rotationSpeed * Time.deltaTime);
						} else if (anim.GetBool ("isDeath")) {
							transform.eulerAngles = new Vector3 (0f, transform.eulerAngles.y, transform.eulerAngles.z);
						}

						if (!is_fire) {
							if (shoot.killEnemy >= 1) {
								is_fire = true;
								if (!is_first_fire) {
									is_first_fire = true;
									Invoke ("enemy_fire", 2f);
								} else if (is_first_fire && PlayerPrefs.GetInt ("ENEMYLEFT") != 0) {
									enemy_fire ();
								}
							}
						}
					} else {
						if (!anim.GetBool ("isDeath")) {
							Vector3 direction = (point4 - transform.position).normalized;
							Quaternion lookRotation = Quaternion.LookRotation (direction);
							transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, 2f);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Clears the fire lock; enemy_fire schedules this four seconds after each shot.
	/// </summary>
	void isShoot1()
	{
		is_fire = false;
	}

	/// <summary>
	/// Ends the shoot animation one second after it starts.
	/// </summary>
	void isShoot2()
	{
		anim.SetBool ("isShoot", false);
	}


	/// <summary>
	/// One shot cycle: damage applies at once, the shoot animation runs for 1 s, the sound plays at
	/// 0.5 s and the fire lock clears at 4 s. Invoke finds these methods by name, so renaming any
	/// of them breaks the cycle without a compile error.
	/// </summary>
	public void enemy_fire()
	{
		// A dead soldier fires no more: the lock stays set, so no later cycle starts either.
		if (anim.GetBool ("isDeath")) return;
		PlayerHealth ();
		// Repeats Update's game-over check right after damage, so the scene loads in the same
		// frame that health hits zero.
		if (enemy.deathCount <= 0f) {
			Application.LoadLevel ("game_over_scene");
		}

		anim.SetBool ("isShoot", true);
		Invoke ("isShoot2", 1f);
		if (PlayerPrefs.GetInt ("ENEMYLEFT") != 0) {
			Invoke ("ausio_sound_play", 0.5f);
		}
		Invoke ("isShoot1", 4f);
	}

	/// <summary>
	/// Damage per shot grows with shoot.killEnemy in tiers set per level. Example: on level 3 with
	/// killEnemy 4 the middle tier applies and health drops by 2. A killEnemy value that a level
	/// does not list, such as 5 on level 1, deals no damage.
	/// </summary>
	public void PlayerHealth() {
		if (enemy.deathCount > 0f) {

			if (scene_loading.level == 1 ) {
				if (shoot.killEnemy == 1) {
					enemy.deathCount = enemy.deathCount - 2f;
				} else if (shoot.killEnemy == 2 || shoot.killEnemy == 3) {
					enemy.deathCount = enemy.deathCount - 3f;
				} else if (shoot.killEnemy == 4) {
					enemy.deathCount = enemy.deathCount - 4;
				}
			} else if (scene_loading.level == 2 ) {
				if (shoot.killEnemy == 1) {
					enemy.deathCount = enemy.deathCount - 1f;
				} else if (shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4) {
					enemy.deathCount = enemy.deathCount - 2f;
				} else if (shoot.killEnemy == 5 || shoot.killEnemy == 6) {
					enemy.deathCount = enemy.deathCount - 3f;
				}
			} else if (scene_loading.level == 3 ) {
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2) {
					enemy.deathCount = enemy.deathCount - 1f;
				} else if (shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5) {
					enemy.deathCount = enemy.deathCount - 2f;
				} else if (shoot.killEnemy == 6 || shoot.killEnemy == 7) {
					enemy.deathCount = enemy.deathCount - 3f;
				}
			} else if (scene_loading.level == 4 || scene_loading.level == 5 ) {
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3) {
					enemy.deathCount = enemy.deathCount - 1f;
				} else if (shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6) {
					enemy.deathCount = enemy.deathCount - 2f;
				} else if (shoot.killEnemy == 7 || shoot.killEnemy == 8) {
					enemy.deathCount = enemy.deathCount - 3f;
				}
			} else if (scene_loading.level == 6 ) {
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4) {
					enemy.deathCount = enemy.deathCount - 1f;
				} else if (shoot.killEnemy == 5 || shoot.killEnemy == 6 || shoot.killEnemy == 7) {
					enemy.deathCount = enemy.deathCount - 2f;
				} else if (shoot.killEnemy == 8 || shoot.killEnemy == 9) {
					enemy.deathCount = enemy.deathCount - 3f;
				}
			} else if (scene_loading.level == 7 ) {
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6) {
					enemy.deathCount = enemy.deathCount - 1f;
				} else if (shoot.killEnemy == 7 || shoot.killEnemy == 8 || shoot.killEnemy == 9 ) {
					enemy.deathCount = enemy.deathCount - 2f;
				} else if (shoot.killEnemy == 10 || shoot.killEnemy == 11) {
					enemy.deathCount = enemy.deathCount - 3f;
				}
			} else if (scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10 ) {
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6) {
					enemy.deathCount = enemy.deathCount - 1f;
				} else if (shoot.killEnemy == 7 || shoot.killEnemy == 8 || shoot.killEnemy == 9 || shoot.killEnemy == 10 ) {
					enemy.deathCount = enemy.deathCount - 2f;
				} else if (shoot.killEnemy == 11 || shoot.killEnemy == 12) {
					enemy.deathCount = enemy.deathCount - 3f;
				}
			}
		}
				// These UI updates run even when no damage was dealt. With deathCount 70 the bar
				// size is 0.7 and the overlay alpha is 1 - 0.7 = 0.3, so the blood image grows
				// more opaque as health falls.
				healthBar.size = enemy.deathCount / 100;
				enemy.alpha_value = 1 - (enemy.deathCount / 100);
				// Image.color returns a struct copy, so the alpha is set on the shared enemy.c and
				// the whole color is assigned back.
				enemy.c.a = enemy.alpha_value;
				blood.color = enemy.c;
	}

	void ausio_sound_play() {
		// The integer overload excludes its upper bound, so rand is 1 or 2, an even pick between
		// the two shot sounds.
		int rand = UnityEngine.Random.Range(1,3);
		// Plays a sound only when the Sound preference is 0; with any other value nothing plays,
		// but FireOnEnemy is still scheduled below.
		if (PlayerPrefs.GetInt ("Sound") == 0) {

			if (rand == 1) {
				audioSource [0].Play ();
			} else {
				audioSource [1].Play ();
			}	

		}
		Invoke ("FireOnEnemy", 0.5f);
	}
	void FireOnEnemy(){
	}
}
