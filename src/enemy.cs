/*
 * Drives one enemy that turns toward the player object fps and, once the player has at least one
 * kill, fires timed volleys that drain the static player health deathCount. Update rotates the
 * enemy and starts a volley. enemy_fire applies damage through PlayerHealth, then uses Invoke to
 * reset the shoot animation after 1 s, play a random gunshot after 0.5 s and re-arm firing after 4
 * s. PlayerHealth also updates the health scrollbar and the opacity of the blood overlay. Health
 * at or below zero loads game_over_scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy : MonoBehaviour {
    Transform transform;
	Animator anim;
	private int current;
	Rigidbody rb;

	public AudioSource[] audioSource;
	public GameObject bullet;
	public GameObject bulletHole;
	public float counter;
	private bool is_enemy_move = true;
	public GameObject fps;
	public GameObject enemy_rotation;
	private bool is_shoot_by_enemy = true;
	/// <summary>
	/// Player health from 0 to 100, shared by every enemy instance, so shots from all enemies drain
	/// the same pool.
	/// </summary>
	public static float deathCount = 100f;
	public float delayTime;
	private Transform myTransform;
	private bool is_fire;
	private Transform cameraHolder;
	int i_rotate;
	private float movementSpeed = 5.0f;
	private bool is_first_fire; 
	private Text health;
	private Scrollbar healthBar;
	private Image blood;
	public static float alpha_value;
	public static Color c;
	private bool is_fire_on_death;
	public float rotationSpeed = 0.5f; 
	 private bool is_show;
	 private AudioSource bullet_on_fps;
	private float currentRotation = 1f; 

	void Start () {
		// Unpauses the scene by restoring the normal time scale and clearing the shared
		// shoot.is_pause flag.
		Time.timeScale = 1;
		shoot.is_pause = false;
		healthBar = GameObject.FindWithTag ("healthBar").GetComponent<Scrollbar> ();
        transform = GetComponent<Transform>();
        anim = GetComponent<Animator> ();	
		blood = GameObject.FindWithTag("fps_blood").GetComponent<Image>();
		// alpha_value is static and is not reset here, so the blood overlay opens at the opacity
		// last set by PlayerHealth, or 0 before any hit.
		c = blood.color;
		c.a = alpha_value;
		blood.color = c;

		// Empty slots fall back to this object's own AudioSource.
		for (int i = 0; i < audioSource.Length; i++) {
			if (audioSource [i] == null) audioSource [i] = GetComponent<AudioSource>();
		}
	}

	void Update ()
	{
		if (shoot.is_pause == false) {
			if (deathCount > 0) {

				Vector3 direction = (fps.transform.position - transform.position).normalized;
				Quaternion lookRot = Quaternion.LookRotation (direction);

				// Slerp with a factor of rotationSpeed times deltaTime turns the enemy part of the
				// way toward the player each frame instead of snapping to face it.
				transform.rotation = Quaternion.Slerp (transform.rotation, lookRot, rotationSpeed * Time.deltaTime);
				// Enemies only start firing once the player has at least one kill. is_fire
				// allows one volley at a time until isShoot1 clears it.
				if (is_fire == false && shoot.killEnemy >= 1) {
					is_fire = true;
					if (is_first_fire == false) {
						is_first_fire = true;
						// The first shot waits 2 s. Later shots fire as soon as is_fire is
						// cleared.
						Invoke ("enemy_fire", 2f);
					} else if (is_first_fire == true && PlayerPrefs.GetInt("ENEMYLEFT")!=0) {
						enemy_fire ();
					}
				}
			}
		}

		// This check sits outside the pause test, so zero health ends the game even while paused.
		if (deathCount <= 0f) {
			Application.LoadLevel ("game_over_scene");

		}
	}

	void isShoot1(){
		is_fire = false;
	}

	void isShoot2(){
		anim.SetBool ("isShoot", false);
	}
	public void enemy_fire ()
	{
		
		PlayerHealth ();

		if (deathCount == 0) {
			Application.LoadLevel ("game_over_scene");
		}
		anim.SetBool ("isShoot", true);
		Invoke ("isShoot2", 1);
		if (PlayerPrefs.GetInt ("ENEMYLEFT") != 0) {
			Invoke ("ausio_sound_play", 0.5f);
		}
		// is_fire is cleared only here, so Update starts at most one volley every 4 s per enemy.
		Invoke ("isShoot1", 4);
	}

	public void PlayerHealth(){
		// Damage per shot depends on scene_loading.level and the current shoot.killEnemy; a kill
		// count outside a level's listed values, or an unlisted level, deals no damage. Example:
		// on level 2 with killEnemy 3, each shot removes 2.
		if (deathCount > 0.0f) {
			if (scene_loading.level == 1) {

				if (shoot.killEnemy == 1) {
					deathCount -= 2f;
				} else if (shoot.killEnemy == 2 || shoot.killEnemy == 3) {
					deathCount -= 3f;
				} else if (shoot.killEnemy == 4) {
					deathCount -= 4f;
				}
			} else if (scene_loading.level == 2) {
				if (shoot.killEnemy == 1) {
					deathCount -= 1f;
				} else if (shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4) {
					deathCount -= 2f;
				} else if (shoot.killEnemy == 5 || shoot.killEnemy == 6) {
					deathCount -= 3f;
				}
			} else if (scene_loading.level == 3) {
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2) {
					deathCount -= 1f;
				} else if (shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5) {
					deathCount -= 2f;
				} else if (shoot.killEnemy == 6 || shoot.killEnemy == 7) {
					deathCount -= 3f;
				}
			} else if (scene_loading.level == 4 || scene_loading.level == 5) {
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3) {
					deathCount -= 1f;
				} else if (shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6) {
					deathCount -= 2f;
				} else if (shoot.killEnemy == 7 || shoot.killEnemy == 8) {
					deathCount -= 3f;
				}
			}
			else if(scene_loading.level == 6){
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4) {
					deathCount -= 1f;
				} else if (shoot.killEnemy == 5 || shoot.killEnemy == 6 || shoot.killEnemy == 7) {
					deathCount -= 2f;
				} else if (shoot.killEnemy == 8 || shoot.killEnemy == 9) {
					deathCount -= 3f;
				}
			}
			else if(scene_loading.level == 7){
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6) {
					deathCount -= 1f;
				} else if (shoot.killEnemy == 7 || shoot.killEnemy == 8 || shoot.killEnemy == 9) {
					deathCount -= 2f;
				} else if (shoot.killEnemy == 10 || shoot.killEnemy == 11) {
					deathCount -= 3f;
				}
			}
			else if(scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10){
				if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6) {
					deathCount -= 1f;
				} else if (shoot.killEnemy == 7 || shoot.killEnemy == 8 || shoot.killEnemy == 9 || shoot.killEnemy == 10) {
					deathCount -= 2f;
				} else if (shoot.killEnemy == 11 || shoot.killEnemy == 12) {
					deathCount -= 3f;
				}
			}
		}
		// Example: deathCount 98 gives a bar size of 0.98 and a blood alpha of 0.02, so the
		// overlay grows more opaque as health falls.
		healthBar.size = deathCount / 100f;
		
		alpha_value =1f-deathCount/100f;
		c.a = alpha_value;
		blood.color = c;
	}

	void ausio_sound_play(){
		// Integer Random.Range excludes its upper bound, so sound is 1 or 2, picking one of the
		// first two audio sources.
		int sound = Random.Range (1, 3);
		// Sound plays only when the saved Sound setting is 0.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			print (sound + "Sound Play");
			if (sound == 1) {
				audioSource [0].Play ();
			} else {
				audioSource [1].Play ();
			}
		}
		Invoke ("FireOnEnemy", 0.5f);
	}

  
    private void FireOnEnemy()
    {
    }
}
