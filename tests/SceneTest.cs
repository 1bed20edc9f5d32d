using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with the player, the health bar and the blood overlay, the
/// shared state as a level starts, and the prefs the menu sets.
/// </summary>
public abstract class SceneTest
{
	protected GameObject fps;
	protected Scrollbar healthBar;
	protected Image blood;

	protected SceneTest()
	{
		enemy.deathCount = 100f;
		shoot.is_pause = true;
		shoot.killEnemy = 0;
		shoot.is_first_death = false;
		test1.throw_fire = false;
		pth_follower.is_move = false;
		enemy1_landing.is_ene1_land = enemy1_landing.is_ene2_land = enemy1_landing.is_ene3_land = enemy1_landing.is_ene4_land = false;
		Application.LoadLevel("test");
		Engine.Frame(0f);
		shoot.is_pause = false;
		scene_loading.level = 5;
		PlayerPrefs.SetInt("ENEMYLEFT", 5);
		PlayerPrefs.SetInt("SelectedLevel", 5);
		PlayerPrefs.SetInt("HighestLevel", 0);
		PlayerPrefs.SetInt("Sound", 0);
		fps = Place("fps", "Player", 70f, 0f, 100f);
		healthBar = Place("HealthBar", "healthBar", 0f, 0f, 0f).AddComponent<Scrollbar>();
		blood = Place("Blood", "fps_blood", 0f, 0f, 0f).AddComponent<Image>();
	}

	protected static GameObject Place(string name, string tag, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>An enemy as the inspector sets it: Animator, two AudioSources, a collider and its script.</summary>
	protected T Enemy<T>(string name, string tag, float x, float y, float z) where T : MonoBehaviour, new()
	{
		GameObject o = Place(name, tag, x, y, z);
		o.AddComponent<Animator>();
		o.AddComponent<AudioSource>();
		o.AddComponent<AudioSource>();
		o.AddComponent<Collider>();
		dynamic script = o.AddComponent<T>();
		script.audioSource = new AudioSource[2];
		script.fps = fps;
		return script;
	}

	protected static GameObject Grenade()
	{
		GameObject grenade = Place("Grenade", "Untagged", 40f, 0f, 60f);
		grenade.AddComponent<SphereCollider>();
		grenade.AddComponent<AudioSource>();
		GameObject explosion = Place("Explosion", "explosion", 0f, 0f, 0f);
		explosion.SetActive(false);
		grenade.AddComponent<sticky_script>().explosionPrefab = explosion.transform;
		return grenade;
	}

	protected static GameObject Target(string tag, float x)
	{
		GameObject o = Place("Target", tag, x, 0f, 60f);
		o.AddComponent<Animator>();
		o.AddComponent<Collider>();
		return o;
	}

	protected static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60f); i++)
		{
			Engine.Frame(1f / 60f);
		}
	}

	protected static bool Shooting(Component c)
	{
		return c.GetComponent<Animator>().GetBool("isShoot");
	}
}
