/*
 * Drives one scripted enemy soldier in a Unity level. Start picks a landing point and a walk
 * target from the object's name and scene_loading.level. Once pth_follower.is_move turns true,
 * Update steps through stages in order: a delayed Enable call detaches the soldier, it slides to
 * point1 (stepping down on the way), walks and turns toward move_point, then turns to face the fps
 * object and fires. Each shot goes through enemy_fire, which lowers the shared enemy.deathCount in
 * PlayerHealth, refreshes the health bar and blood overlay, and chains Invoke calls that end the
 * shoot animation, play a sound and re-arm firing. When deathCount is at or below zero, the game
 * over scene is loaded.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class enemy4 : MonoBehaviour
{
    /// <summary>
    /// This field has the same name as the inherited transform property. Start fills it from
    /// GetComponent, and every plain transform use in this class reads this field.
    /// </summary>
    private Transform transform;
    Animator anim, anim2;
    int current;
    Rigidbody rb;
    private bool is_enemy_move = true;

    private float movementSpeed = 5;
    public float rotationSpeed = .5f;
    private float currentRotation = 1.0f;
    private bool is_shoot_by_enemy = true;
    public AudioSource[] audioSource;

    public GameObject bullet;
    public GameObject bulletHole;
    public float counter;
    public GameObject fps;
    public GameObject enemy_rotation;
    public float delayTime;
    private Transform myTransform;
    private Transform cameraHolder;
    private int i_rotate;
    /// <summary>
    /// Walk stage flag. It is set when the soldier reaches point1's x and cleared when it reaches
    /// move_point's x.
    /// </summary>
    private bool is_rotate;
    private Text health;
    /// <summary>
    /// Makes only the first shot wait two seconds through Invoke. Every later shot starts straight
    /// from Update.
    /// </summary>
    private bool is_first_fire;
    private Scrollbar healthBar;
   
    private Image blood;
    private float alpha_value;
    private Color c;
    private bool is_fire_on_death;
    /// <summary>
    /// Keeps Update from starting another shot. It is set when a shot starts and cleared by
    /// isShoot1, 1.5 seconds into enemy_fire.
    /// </summary>
    private bool is_fire;
    private AudioSource bullet_on_fps;

    /// <summary>
    /// Set on the first unpaused frame after pth_follower.is_move turns true, so the delayed Enable
    /// call is scheduled once.
    /// </summary>
    private bool is_landing;
    /// <summary>
    /// Slide stage flag. It is set by the Enable methods (or directly for soldier12 on some levels)
    /// and cleared on reaching point1's x.
    /// </summary>
    private bool is_movement;
    /// <summary>
    /// Makes the step-down change to point1 happen once per soldier.
    /// </summary>
    private bool is_stepped_down;
    /// <summary>
    /// Final stage flag. Nothing in this class clears it, so the soldier keeps turning toward fps
    /// each frame until isDeath is set.
    /// </summary>
    private bool is_rotate_toward_fps;

    /// <summary>
    /// point1 is reached first and move_point second. Both are set in Start by name and level, and
    /// a name and level pair with no branch leaves the vector at its default of (0,0,0).
    /// </summary>
    Vector3 point1, move_point;
	void Start () {
        // Restores normal time and clears the shared pause flag, so the level starts running
        // whatever state an earlier scene left.
        Time.timeScale = 1;
        shoot.is_pause = false;
        is_stepped_down = false;
        is_rotate = false;
        is_movement = false;
        // FindWithTag returns null when no active object has the tag, so the scene needs objects
        // tagged healthBar and fps_blood.
        healthBar = GameObject.FindWithTag("healthBar").GetComponent<Scrollbar>();
        transform = GetComponent<Transform>();
        anim = GetComponent<Animator>();

        blood = GameObject.FindWithTag("fps_blood").GetComponent<Image>();

        // The four soldier names share one landing point and Driver has its own. The walk target
        // set below depends on the level as well.
        if (gameObject.name == "soldier12" || gameObject.name == "soldier11" || gameObject.name == "soldier13" ||gameObject.name=="soldier14")
        {
            point1 = new Vector3(80.24f, 0.71f, 113.43f);
        }
        else if (gameObject.name == "Driver") {
            point1 = new Vector3(77.43f, 0.65f, 110.73f);
        }
        // soldier12 and Driver take their walk target from this level-first chain. soldier11,
        // soldier13 and soldier14 take theirs from the name-first blocks that follow, which cover
        // levels from 4, 5 and 7 upward. Levels 8 and 10 share values throughout.
        if (scene_loading.level == 3)
        {
            if (gameObject.name == "soldier12")
            {
                move_point = new Vector3(93.41f, 0, 103.79f);
            }
            else if (gameObject.name == "Driver")
            {
                move_point = new Vector3(63.23f, 0f, 105.72f);
            }
        }
        else if (scene_loading.level == 4)
        {
            if (gameObject.name == "soldier12")
            {
                move_point = new Vector3(91.82f, 0, 113.53f);
            }
            else if (gameObject.name == "Driver")
            {
                move_point = new Vector3(78.02f, 0, 96.7f);
            }
        }
        else if (scene_loading.level == 5)
        {
            if (gameObject.name == "soldier12")
            {
                move_point = new Vector3(88.05f, 0, 102.21f);
            }
            else if (gameObject.name == "Driver")
            {
                move_point = new Vector3(66.7f, 0f, 100.1118f);
            }
        }
        else if (scene_loading.level == 6)
        {
            if (gameObject.name == "soldier12")
            {
                move_point = new Vector3(91.44f, 0, 99.62f);
            }
            else if (gameObject.name == "Driver")
            {
                move_point = new Vector3(83.516f, 0f, 94.32f);
            }
        }
        else if (scene_loading.level == 7)
        {
            if (gameObject.name == "soldier12")
            {
                move_point = new Vector3(84.92f, 0, 99.98f);
            }
            else if (gameObject.name == "Driver")
            {
                move_point = new Vector3(62.45f, 0f, 114.2f);
            }
        }
        else if (scene_loading.level == 8 || scene_loading.level ==10)
        {
            if (gameObject.name == "soldier12")
            {
                move_point = new Vector3(80.883f, 0, 94.117f);
            }
            else if (gameObject.name == "Driver")
            {
                move_point = new Vector3(55.9f, 0f, 112.33f);
            }
        }
        else if (scene_loading.level == 9)
        {
            if (gameObject.name == "soldier12")
            {
                move_point = new Vector3(84.8f, 0, 118.66f);
            }
            else if (gameObject.name == "Driver")
            {
                move_point = new Vector3(66.98f, 0f, 104.09f);
            }
        }
        if (gameObject.name == "soldier11")
        {
            if (scene_loading.level == 4)
            {
                move_point = new Vector3(82.45f, 0, 102.15f);
            }
            else if (scene_loading.level == 5)
            {
                move_point = new Vector3(77.04f, 0, 93.52f);
            }
            else if (scene_loading.level == 6)
            {
                move_point = new Vector3(50.39f, 0, 79.13f);
            }
            else if (scene_loading.level == 7)
            {
                move_point = new Vector3(50.07f, 0, 89.56f);
            }
            else if (scene_loading.level == 8 || scene_loading.level==10)
            {
                move_point = new Vector3(63.39f, 0, 84.33f);
            }
            else if (scene_loading.level == 9)
            {
                move_point = new Vector3(50.07f, 0, 89.56f);
            }
        }


        if (gameObject.name == "soldier13")
        {

            if (scene_loading.level == 5)
            {
                move_point = new Vector3(72.45f, 0, 93.62f);
            }
            else if (scene_loading.level == 6)
            {
                move_point = new Vector3(72.45f, 0, 93.62f);
            }
            else if (scene_loading.level == 7)
            {
                move_point = new Vector3(74.34f, 0, 93.78f);
            }
            else if (scene_loading.level == 8 || scene_loading.level==10)
            {
                move_point = new Vector3(75.807f, 0, 97.926f);
            }
            else if (scene_loading.level == 9)
            {
                move_point = new Vector3(74.34f, 0, 93.78f);
            }
        }

        if (gameObject.name == "soldier14")
        {

            if (scene_loading.level == 7)
            {
                move_point = new Vector3(72.45f, 0, 93.62f);
            }
            else if (scene_loading.level == 8 || scene_loading.level==10)
            {
                move_point = new Vector3(66.44f, 0, 86.41f);
            }
            else if (scene_loading.level == 9)
            {
                move_point = new Vector3(58.48f, 0, 96.22f);
            }
        }
       
        // Every empty slot is filled from GetComponent, the first AudioSource found on this object.
        for (int i = 0; i < audioSource.Length; i++)
        {

            if (audioSource[i] == null) audioSource[i]= GetComponent<AudioSource>();
        }
	}
	
	void Update () {

        // Runs every frame, even while paused. The scene load is requested again each frame while
        // deathCount stays at or below zero.
        if (enemy.deathCount <= 0)
        {
            Application.LoadLevel("game_over_scene");
        }
        // While shoot.is_pause is set, none of the landing, movement, turning or firing below
        // runs.
        if (!shoot.is_pause)
        {
            // Schedules the start of the slide once per soldier. For example, soldier12 on level 7
            // waits 3 seconds, then EnableSoldier1Anim sets is_movement and the slide to point1
            // begins.
            if (pth_follower.is_move && !is_movement && !is_landing)
            {
                is_landing = true;
                if (gameObject.name == "soldier12")
                {
                    if (scene_loading.level == 5 || scene_loading.level==6)
                    {
                        Invoke("EnableSoldier1Anim", 2);
                    }
                    else if (scene_loading.level == 7 ||scene_loading.level==8 || scene_loading.level==9 || scene_loading.level==10)
                    {
                        Invoke("EnableSoldier1Anim", 3);
                    }
                    else  
                    {
                        // Covers every level outside 5 to 10, so there soldier12 starts at once,
                        // with the same lift, offset and 90-degree turn that EnableSoldier1Anim
                        // applies.
                        is_movement = true;
                        gameObject.transform.parent = null;
                        transform.position = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z + 0.3f);
                        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + 90f, transform.eulerAngles.z);
                    }
                }
                else if (gameObject.name == "soldier11")
                {
                    // soldier11 has a delay only for levels 4 to 10. On any other level no call is
                    // scheduled, yet is_landing stays set, so it keeps its starting place.
                    if (scene_loading.level == 4)
                    {
                        Invoke("EnableSoldier1Anim", 1);
                    }
                    else if (scene_loading.level == 5 || scene_loading.level==6)
                    {
                        Invoke("EnableSoldier1Anim", 3);
                    }
                    else if (scene_loading.level == 7 || scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10)
                    {
                        Invoke("EnableSoldier1Anim", 3.7f);
                    }
                }
                else if (gameObject.name == "soldier13")
                {
                    if (scene_loading.level == 5 || scene_loading.level==6)
                    {
                        Invoke("EnableSoldier3Anim", 0);
                    }
                    else if (scene_loading.level == 7 || scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10)
                    {
                        Invoke("EnableSoldier3Anim", 1);
                    }
                }
                else if (gameObject.name == "soldier14")
                {
                    if (scene_loading.level == 7 || scene_loading.level==8 || scene_loading.level==9 || scene_loading.level ==10)
                    {
                        // soldier14 reuses EnableDriverAnim, so it gets the Driver's negative z
                        // shift and fixed 175-degree heading.
                        Invoke("EnableDriverAnim", 0);
                    }

                }
                else if (gameObject.name == "Driver")
                {
                    if (scene_loading.level == 3)
                    {
                        Invoke("EnableDriverAnim", 2);

                    }
                    else if (scene_loading.level == 4)
                    {
                        Invoke("EnableDriverAnim", 2);

                    }
                    else if (scene_loading.level == 5 || scene_loading.level==6)
                    {
                        Invoke("EnableDriverAnim", 1);

                    }
                    else  if(scene_loading.level ==7 || scene_loading.level == 8 || scene_loading.level==9 || scene_loading.level==10){
                        Invoke("EnableDriverAnim", 2);

                    }
                  
                }
            }
            // Once isDeath is set, this soldier stops moving, turning and firing. Of the Invoke
            // calls already scheduled, all but a pending shot still run.
            if (!anim.GetBool("isDeath"))
            {



                // MoveTowards covers at most 0.1 units per frame whatever the frame time, so a
                // 3-unit straight path to point1 takes 30 frames.
                if (is_movement)
                {
                    transform.position = Vector3.MoveTowards(transform.position, point1, .1f);
                    if (gameObject.name == "soldier11" || gameObject.name == "soldier12" || gameObject.name == "soldier13" || gameObject.name == "soldier14")
                    {
                        // The x window 79.4 to 79.8 is wider than one 0.1 step, so at least one
                        // frame lands inside it on the way to x 80.24. There point1 drops to y 0.2
                        // to bring the soldier down to the ground. The is_stepped_down flag makes
                        // this happen once, and the enemy1 tag is set then.
                        if (transform.position.x >= 79.4f)
                        {
                            if (transform.position.x <= 79.8f)
                            {
                                if (!is_stepped_down)
                                {
                                    point1 = new Vector3(point1.x, 0.2f, point1.z);
                                    is_stepped_down = true;

                                    enemy_rotation.tag = "enemy1";
                                }
                            }
                        }
                    }
                    else if (gameObject.name == "Driver")
                    {
                        // At this x window the Driver is scaled to 1.3 and point1's y drops to 0.
                        // The tag on enemy_rotation becomes enemy1 at the same moment, and the tag
                        // is printed to the console.
                        if (transform.position.x >= 77.29f)
                        {
                            if (transform.position.x <= 77.35f)
                            {
                                if (!is_stepped_down)
                                {
                                    gameObject.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                                    point1 = new Vector3(point1.x, 0f, point1.z);
                                    is_stepped_down = true;
                                    enemy_rotation.tag = "enemy1";
                                    print(enemy_rotation.tag);
                                }
                            }
                        }
                    }
                    // MoveTowards returns the target exactly once it is within one step, so this
                    // exact float compare becomes true on arrival. Only x is compared, which hands
                    // control to the walk stage.
                    if (transform.position.x == point1.x)
                    {
                        is_movement = false;
                        is_rotate = true;
                    }
                }

                // Slerp takes rotationSpeed times deltaTime as the fraction of the remaining angle
                // per frame. With 0.5 at 60 frames per second that is about 0.008, so the turn
                // slows as it nears the target heading. The position still moves 0.1 per frame.
                if (is_rotate)
                {
                    Vector3 targetDir = move_point - transform.position;
                    Quaternion targetRot = Quaternion.LookRotation(targetDir);
                    transform.rotation = Quaternion.Slerp(transform.rotation, targetRot,
                                                             rotationSpeed * Time.deltaTime);
                    transform.position = Vector3.MoveTowards(transform.position, move_point, 0.1f);
                    anim.SetBool("isWalk", true);
                    // Same exact compare on x as for point1. Reaching move_point stops the walk
                    // animation and starts the face-the-player stage.
                    if (transform.position.x == move_point.x)
                    {
                        is_rotate = false;
                        is_rotate_toward_fps = true;
                        anim.SetBool("isWalk", false);
                    }
                }
                if (is_rotate_toward_fps)
                {
                    Vector3 targetDir = fps.transform.position - transform.position;
                    Quaternion targetRot = Quaternion.LookRotation(targetDir);
                    transform.rotation = Quaternion.Slerp(transform.rotation, targetRot,
                                                             rotationSpeed * Time.deltaTime);

                    // No shot starts before the player has at least one kill (shoot.killEnemy >=
                    // 1). After the first delayed shot, one shot starts per 1.5-second cycle. If
                    // ENEMYLEFT reads 0 at that point, is_fire stays set and no further shot
                    // starts.
                    if (!is_fire && shoot.killEnemy >= 1)
                    {
                        is_fire = true;
                        if (!is_first_fire)
                        {
                            is_first_fire = true;
                            Invoke("enemy_fire", 2);
                        }
                        else if (is_first_fire && PlayerPrefs.GetInt("ENEMYLEFT") != 0)
                        {
                            enemy_fire();
                        }
                    }
                }
            }
        }
	}
    /// <summary>
    /// Scheduled 1.5 seconds after each shot, after isShoot2 at 1 second, so the shoot animation
    /// has ended before Update can start another shot.
    /// </summary>
    void isShoot1()
    {
        is_fire = false;
    }
    /// <summary>
    /// Ends the shoot animation that enemy_fire started one second earlier.
    /// </summary>
    void isShoot2()
    {
        anim.SetBool("isShoot", false);
      
    }
    /// <summary>
    /// Damage comes first, then the game over check, then the animation, sound and re-arm timers. A
    /// shot that empties deathCount therefore still sets isShoot and its timers in the same call.
    /// </summary>
    public void enemy_fire()
    {
        // A shot scheduled before this soldier died is dropped.
        if (anim.GetBool("isDeath")) return;
        // Runs before the check below, so a shot that brings deathCount to zero or less requests
        // game over from this same call.
        PlayerHealth();
        if (enemy.deathCount <= 0)
        {
            Application.LoadLevel("game_over_scene");
        }
        anim.SetBool("isShoot", true);

        Invoke("isShoot2", 1f);
      

        if (PlayerPrefs.GetInt("ENEMYLEFT") != 0)
        {

            Invoke("ausio_sound_play", 0.5f);
        }
        Invoke("isShoot1", 1.5f);
    }
    /// <summary>
    /// The damage per shot depends on the level and on how many kills the player already has, with
    /// more kills meaning bigger hits. Example on level 3: killEnemy 1 or 2 takes 1, 3 to 5 takes
    /// 2, 6 or 7 takes 3, and any other count takes nothing. A hit can push deathCount below zero,
    /// for example 2 minus 3 gives -1.
    /// </summary>
    public void PlayerHealth()
    {
        // At or below zero no damage is taken, but the bar and overlay below still refresh.
        if (enemy.deathCount > 0)
        {
            if (scene_loading.level == 1)
            {
                if (shoot.killEnemy == 1)
                {
                    enemy.deathCount = enemy.deathCount - 2;
                }
                else if (shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    enemy.deathCount = enemy.deathCount - 3;

                }
                else if (shoot.killEnemy == 4)
                {
                    enemy.deathCount = enemy.deathCount - 4;

                }
            }
            else if (scene_loading.level == 2)
            {
                if (shoot.killEnemy == 1)
                {
                    enemy.deathCount--;
                }
                else if (shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4)
                {
                    enemy.deathCount = enemy.deathCount - 2;
                }
                else if (shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount = enemy.deathCount - 3;

                }
            }
            else if (scene_loading.level == 3)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2)
                {
                    enemy.deathCount--;
                }
                else if (shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5)
                {
                    enemy.deathCount = enemy.deathCount - 2;
                }
                else if (shoot.killEnemy == 6 || shoot.killEnemy == 7)
                {
                    enemy.deathCount = enemy.deathCount - 3;

                }
            }
            else if (scene_loading.level == 4 || scene_loading.level == 5)
            {
               
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    enemy.deathCount--;
                }
                else if (shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount = enemy.deathCount - 2;
                }
                else if (shoot.killEnemy == 7 || shoot.killEnemy == 8)
                {
                    enemy.deathCount = enemy.deathCount - 3;

                }
            }
            else if (scene_loading.level == 6)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4)
                {
                    enemy.deathCount--;
                }
                else if (shoot.killEnemy == 5 || shoot.killEnemy == 6 || shoot.killEnemy == 7)
                {
                    enemy.deathCount = enemy.deathCount - 2;
                }
                else if (shoot.killEnemy == 8 || shoot.killEnemy == 9)
                {
                    enemy.deathCount = enemy.deathCount - 3;

                }
            }
            else if (scene_loading.level == 7)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount--;
                }
                else if (shoot.killEnemy == 7 || shoot.killEnemy == 8 || shoot.killEnemy == 9)
                {
                    enemy.deathCount = enemy.deathCount - 2;
                }
                else if (shoot.killEnemy == 10 || shoot.killEnemy == 11)
                {
                    enemy.deathCount = enemy.deathCount - 3;

                }
            }
            else if (scene_loading.level == 8 || scene_loading.level==9 || scene_loading.level==10)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.deathCount--;
                }
                else if (shoot.killEnemy == 7 || shoot.killEnemy == 8 || shoot.killEnemy == 9 || shoot.killEnemy == 10)
                {
                    enemy.deathCount = enemy.deathCount - 2;
                }
                else if (shoot.killEnemy == 11 || shoot.killEnemy == 12)
                {
                    enemy.deathCount = enemy.deathCount - 3;

                }
            }
        }
       
        // deathCount is read on a 0 to 100 scale. At 60 the bar size is 0.6 and the overlay alpha
        // is 0.4, so the blood image grows more opaque as the value falls.
        healthBar.size = enemy.deathCount / 100f;

            enemy.alpha_value = 1 - (enemy.deathCount / 100f);
            enemy.c.a = enemy.alpha_value;
            blood.color = enemy.c;
       
    }
    /// <summary>
    /// Invoked with a delay from Update. It unparents the soldier from whatever carried it, lifts
    /// it 0.5, shifts z by -0.3 and sets a fixed 175-degree heading before the slide to point1
    /// begins.
    /// </summary>
    void EnableDriverAnim()
    {
        is_movement = true;
        is_landing = true;
        gameObject.transform.parent = null;
        transform.position = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 0.3f);
        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, 175f, transform.eulerAngles.z);
    }
    /// <summary>
    /// Applies the same position and heading changes as EnableDriverAnim.
    /// </summary>
    void EnableSoldier3Anim()
    {
        is_movement = true;
        is_landing = true;
        gameObject.transform.parent = null;
        transform.position = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 0.3f);
        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, 175f, transform.eulerAngles.z);
    }
    /// <summary>
    /// Unlike the other two Enable methods, this shifts z by +0.3 and turns 90 degrees from the
    /// current heading, matching the direct start soldier12 gets in Update.
    /// </summary>
    void EnableSoldier1Anim()
    {
        is_movement = true;
        is_landing = true;
        gameObject.transform.parent = null;
        transform.position = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z + 0.3f);
        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + 90f, transform.eulerAngles.z);
    }
    void ausio_sound_play()
    {
        // The integer Range excludes its upper bound, so random is 1 or 2. A sound plays only when
        // the Sound pref is 0, and the second clip only when the array has a second entry.
        // FireOnEnemy is invoked 0.5 seconds later either way, which is 1 second after enemy_fire.
        int random = UnityEngine.Random.Range(1, 3);
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            print(random + "Sound Play");

            if (random == 1)
            {
                audioSource[0].Play();
            }
            else if (random == 2 && audioSource.Length > 1)
            {
                audioSource[1].Play();
            }

        }
        Invoke("FireOnEnemy", 0.5f);

    }
    void FireOnEnemy()
    {
    }
}
