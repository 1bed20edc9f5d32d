/*
 * A thrown grenade: once test1.throw_fire is true it waits explosiveDelay seconds, spawns
 * explosionPrefab, plays its sound and destroys each collider with one of five character tags
 * within half its radius. Each kill goes through common(), which decrements the ENEMYLEFT count in
 * PlayerPrefs and raises shoot.killEnemy. When that count reaches zero it records the level
 * reached and chains show_add and loadScene2 to open level_complete. The stop flag keeps Update
 * from starting the fuse more than once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class sticky_script : MonoBehaviour
{
    private float radius = 5f;
    private float explosivelift = 1f;
    private float explosiveDelay = 3f;
    private SphereCollider myCollider;
    private AudioSource audio;
    public GameObject particle;
    public Transform explosionPrefab;
    private bool only_one;
    private bool is_first_death_set;
    private int totEnemy;
    private bool stop;
    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
		if (test1.throw_fire&&stop==false) {
            stop = true;
            fire();
        }
	}
    public void fire()
    {
        Invoke("fire2", explosiveDelay);
    }
    public void fire2() { 
        // With radius 5 this only reaches colliders within 2.5 units.
        Collider[] hitColliders = Physics.OverlapSphere(transform.position, radius/2);
        Instantiate(explosionPrefab, transform.position, transform.rotation);
        myCollider = transform.GetComponent<SphereCollider>();
        myCollider.radius = 120;
        audio.Play();
        foreach (Collider coll in hitColliders)
        {
            if (coll.tag == "parashoot"|| coll.tag == "enemy1" 
                || coll.tag == "enemy2" || coll.tag == "land1" || coll.tag == "driver")
            {
                coll.gameObject.GetComponent<Animator>().SetBool("isDeath", true);
                common();
                Destroy(coll.gameObject);
            }
            else if (coll.tag == "vehicle" )
            {
                // Vehicles are not destroyed; only their child count is printed.
                print(coll.gameObject.transform.childCount );
            }
            
        }
        // After the last kill the grenade is only hidden, since destroying it would drop the
        // level_complete Invokes that common() scheduled.
        if (PlayerPrefs.GetInt("ENEMYLEFT") != 0)
        {
            Destroy(gameObject,0.8f);
        }
        else
        {
            Invoke("hide", 0.8f);
        }

    }
    void hide()
    {
        gameObject.SetActive(false);
    }
    void common()
    {
        // shoot.is_first_death is set only on this grenade's first kill.
        if (!is_first_death_set)
        {
            is_first_death_set = true;
            shoot.is_first_death = true;
        }
        totEnemy = PlayerPrefs.GetInt("ENEMYLEFT");
        // The count is shared through PlayerPrefs, so 3 left becomes 2.
        totEnemy--;
        PlayerPrefs.SetInt("ENEMYLEFT", totEnemy);
        shoot.killEnemy++;
        if (PlayerPrefs.GetInt("ENEMYLEFT") == 0)
        {
            int level = PlayerPrefs.GetInt("SelectedLevel");
            int Highestlevel = PlayerPrefs.GetInt("HighestLevel");
            // HighestLevel only rises: level 4 with HighestLevel 5 leaves it at 5.
            if (level >= Highestlevel)
            {
                PlayerPrefs.SetInt("HighestLevel", level);
            }
            // Each step waits 2 seconds, so level_complete loads about 4 seconds after the last
            // kill.
            Invoke("show_add", 2.0f);
        }
    }
    void show_add()
    {
        Invoke("loadScene2", 2.0f);
    }
    void loadScene2()
    {
        Application.LoadLevel("level_complete");
    }
}
