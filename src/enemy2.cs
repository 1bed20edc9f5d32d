/*
 * Drives an enemy that turns toward the fps object and shoots repeatedly, lowering the shared
 * enemy.deathCount value and redrawing the health bar and blood overlay from it. Update slerps the
 * rotation toward the target. Once shoot.killEnemy is at least 1, it calls enemy_fire after a
 * two-second delay the first time and immediately on later passes. enemy_fire runs PlayerHealth,
 * starts the isShoot animation, schedules the sound and schedules isShoot1, which clears the
 * is_fire lock four seconds later. Whenever deathCount is zero or below, game_over_scene is
 * loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy2 : MonoBehaviour
{
    /// <summary>
    /// Start sets this to the object's Transform. The field shadows the inherited transform
    /// property, so inside this class that name refers to this field.
    /// </summary>
    Transform transform;
    /// <summary>
    /// Stays null until the first enemy_fire fetches it, which is why isShoot2 checks for null.
    /// </summary>
    Animator anim;
    int current;
    Rigidbody rb;


    /// <summary>
    /// ausio_sound_play plays index 0 or index 1, so at least two entries are needed.
    /// </summary>
    public AudioSource[] audioSource;
    public GameObject bullet;
    public GameObject bulletHole;
    public float counter;
    public GameObject fps;
    public GameObject enemy_rotation;
    public float delayTime;
    Transform myTransform;
    Transform cameraHolder;
    int i_rotate;
    bool is_fire;
    Text health;
    bool is_first_fire;
    Scrollbar healthBar;
    Image blood;
    float alpha_value;
    Color c;
    bool is_fire_on_death;
    bool is_show;
    bool is_enemy_move = true;
    bool is_shoot_by_enemy = true;

    private float movementSpeed = 5.0f;
    /// <summary>
    /// Used as a per-second Slerp fraction. At 60 fps each frame closes about 0.83% (0.5/60) of the
    /// remaining angle, so the turn eases toward the target.
    /// </summary>
    public float rotationSpeed = 0.5f;
    private float currentRotation = 1.0f;

    // Use this for initialization
    void Start()
    {
        // Static fields keep their values across scene loads, so the time scale and pause flag are
        // reset here.
        Time.timeScale = 1.0f;
        shoot.is_pause = false;
        // Needs an object tagged healthBar that carries a Scrollbar, and below, one tagged
        // fps_blood that carries an Image. If FindWithTag finds nothing, the GetComponent call on
        // its null result throws.
        healthBar = GameObject.FindWithTag("healthBar").GetComponent<Scrollbar>();
        transform = GetComponent<Transform>();
        // Every empty entry receives the first AudioSource on this object.
        for (int i = 0; i < audioSource.Length; i++)
        {
            if (audioSource[i] == null) audioSource[i] = GetComponent<AudioSource>();
        }
        blood = GameObject.FindWithTag("fps_blood").GetComponent<Image>();
    }

    void Update()
    {
        if (!shoot.is_pause)
        {
            // enemy.deathCount acts as a 0–100 value: PlayerHealth subtracts from it, and the bar
            // and overlay are scaled by it.
            if (enemy.deathCount > 0)
            {
                Vector3 direction = (fps.transform.position - transform.position).normalized;

                //create the rotation we need to be in to look at the target
                Quaternion lookRotation = Quaternion.LookRotation(direction);

                //rotate us over time according to speed until we are in the required rotation
                transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, rotationSpeed * Time.deltaTime);

                // is_fire acts as a fire lock. It is set here and cleared by isShoot1 four
                // seconds after each shot, so there is roughly one shot per four seconds.
                if (!is_fire)
                {
                    if (shoot.killEnemy >= 1)
                    {
                        is_fire = true;
                        if (!is_first_fire)
                        {
                            is_first_fire = true;
                            // The first shot is delayed two seconds and later shots fire as soon
                            // as the lock clears. Without is_first_fire every cycle would wait the
                            // extra two seconds.
                            Invoke("enemy_fire", 2.0f);
                        }
                        else if (is_first_fire)
                        {
                            // If ENEMYLEFT is 0 here, is_fire stays true and no isShoot1 is
                            // scheduled, so this enemy does not fire again.
                            if (PlayerPrefs.GetInt("ENEMYLEFT") != 0)
                            {
                                enemy_fire();
                            }
                        }
                    }
                }
            }
        }

        // This check sits outside the pause test, so it also runs while paused.
        if (enemy.deathCount <= 0)
        {
            Application.LoadLevel("game_over_scene");
        }
    }

    /// <summary>
    /// Scheduled four seconds after each shot. Reopening the lock lets Update fire again.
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
        if (anim != null)
        {
            anim.SetBool("isShoot", false);
        }
    }

    /// <summary>
    /// Per-shot timeline: damage at 0 s, sound at 0.5 s when ENEMYLEFT is nonzero, animation off at
    /// 1 s, lock released at 4 s. Damage is applied first, so a killing shot triggers the
    /// game_over_scene load within this same call.
    /// </summary>
    public void enemy_fire()
    {
        PlayerHealth();
        if (enemy.deathCount <= 0)
        {
            Application.LoadLevel("game_over_scene");
        }
        anim = gameObject.GetComponent<Animator>();
        anim.SetBool("isShoot", true);
        Invoke("isShoot2", 1.0f);
        if (PlayerPrefs.GetInt("ENEMYLEFT") != 0)
        {
            Invoke("ausio_sound_play", 0.5f);
        }
        Invoke("isShoot1", 4.0f);
    }
    /// <summary>
    /// Damage depends on the level and on the shoot.killEnemy count, and the bands rise as kills
    /// grow. For example, level 3 with killEnemy 4 subtracts 2, and level 7 with killEnemy 10
    /// subtracts 3. Kill counts a level does not list, and levels outside 1–10, subtract nothing,
    /// but the bar and overlay are still redrawn.
    /// </summary>
    public void PlayerHealth()
    {
        // Only the entry is gated, so a value of 2 hit for 3 ends at -1.
        if (enemy.deathCount > 0)
        {
            if (scene_loading.level == 1)
            {
                if (shoot.killEnemy == 1)
                {
                    enemy.deathCount -= 2f;
                }
                else if (shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    enemy.deathCount -= 3f;
                }
                else if (shoot.killEnemy == 4)
                {
                    enemy.deathCount -= 4f;
                }
            }
            else if (scene_loading.level == 2)
            {
                if (shoot.killEnemy == 1)
                {
                    enemy.deathCount -= 1f;
                }
                else if (shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4)
                {
                    enemy.deathCount -= 2f;
                }
                else if (shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount -= 3f;
                }
            }
            else if (scene_loading.level == 3)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2)
                {
                    enemy.deathCount -= 1f;
                }
                else if (shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5)
                {
                    enemy.deathCount -= 2f;
                }
                else if (shoot.killEnemy == 6 || shoot.killEnemy == 7)
                {
                    enemy.deathCount -= 3f;
                }
            }
            else if (scene_loading.level == 4)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    enemy.deathCount -= 1f;
                }
                else if (shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount -= 2f;
                }
                else if (shoot.killEnemy == 7 || shoot.killEnemy == 8)
                {
                    enemy.deathCount -= 3f;
                }
            }
            else if (scene_loading.level == 5)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    enemy.deathCount -= 1f;
                }
                else if (shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount -= 2f;
                }
                else if (shoot.killEnemy == 7 || shoot.killEnemy == 8)
                {
                    enemy.deathCount -= 3f;
                }
            }
            else if (scene_loading.level == 6)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4)
                {
                    enemy.deathCount -= 1f;
                }
                else if (shoot.killEnemy == 5 || shoot.killEnemy == 6 || shoot.killEnemy == 7)
                {
                    enemy.deathCount -= 2f;
                }
                else if (shoot.killEnemy == 8 || shoot.killEnemy == 9)
                {
                    enemy.deathCount -= 3f;
                }
            }
            else if (scene_loading.level == 7)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount -= 1f;
                }
                else if (shoot.killEnemy == 7 || shoot.killEnemy == 8 || shoot.killEnemy == 9)
                {
                    enemy.deathCount -= 2f;
                }
                else if (shoot.killEnemy == 10 || shoot.killEnemy == 11)
                {
                    enemy.deathCount -= 3f;
                }
            }
            else if (scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount -= 1f;
                }
                else if (shoot.killEnemy == 7 || shoot.killEnemy == 8 || shoot.killEnemy == 9 || shoot.killEnemy == 10)
                {
                    enemy.deathCount -= 2f;
                }
                else if (shoot.killEnemy == 11 || shoot.killEnemy == 12)
                {
                    enemy.deathCount -= 3f;
                }
            }
        }

        // Bar size and overlay alpha move in opposite directions. At deathCount 70 the bar is 0.7
        // and the blood alpha is 0.3.
        healthBar.size = enemy.deathCount / 100f;
        enemy.alpha_value = 1.0f - (enemy.deathCount / 100.0f);
        // enemy.c is a Color struct, so the new alpha shows only after the value is assigned to
        // blood.color.
        enemy.c.a = enemy.alpha_value;
        blood.color = enemy.c;

    }

    void ausio_sound_play()
    {
        // The int overload excludes its upper bound, so random is 1 or 2.
        int random = Random.Range(1, 3);
        // Audio plays only when the Sound preference is 0. The follow-up call below is scheduled
        // either way.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (random == 1)
            {
                audioSource[0].Play();
            }
            else
            {
                audioSource[1].Play();
            }
        }
        // Runs one second after the shot, because this method was itself invoked 0.5 s after
        // enemy_fire.
        Invoke("FireOnEnemy", 0.5f);
    }

    void FireOnEnemy()
    {
    }
}
