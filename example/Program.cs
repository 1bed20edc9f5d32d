// How the game starts here: builds one level's scene in code, as the level's scene file would, sets
// what the rest of the game would have set, and plays the engine's part with the stand-in's frame
// loop, printing what the scripts do. It does no script's work.
// Usage: dotnet run --project example -- LEVEL   (LEVEL 1 to 10, 5 when none is given)
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

int level = args.Length > 0 ? int.Parse(args[0]) : 5;
List<GameObject> enemies = new List<GameObject>();

GameObject Place(string name, string tag, float x, float y, float z)
{
	GameObject o = new GameObject(name);
	o.tag = tag;
	o.transform.position = new Vector3(x, y, z);
	return o;
}

GameObject Enemy(string name, string tag, float x, float y, float z)
{
	GameObject o = Place(name, tag, x, y, z);
	o.AddComponent<Animator>();
	o.AddComponent<AudioSource>();
	o.AddComponent<AudioSource>();
	o.AddComponent<Collider>();
	enemies.Add(o);
	return o;
}

// The player, the health bar and the blood overlay.
GameObject fps = Place("fps", "Player", 75f, 1f, 70f);
Scrollbar healthBar = Place("HealthBar", "healthBar", 0f, 0f, 0f).AddComponent<Scrollbar>();
Image blood = Place("Blood", "fps_blood", 0f, 0f, 0f).AddComponent<Image>();

// The gun switcher and what it shows and hides.
change_guns guns = Place("Guns", "Untagged", 0f, 0f, 0f).AddComponent<change_guns>();
guns.gun1 = new GameObject("gun1");
guns.gun2 = new GameObject("gun2");
guns.gun3 = new GameObject("gun3");
guns.gun4 = new GameObject("gun4");
guns.sniper_zoom = new GameObject("sniper_zoom");
guns.shootbtn = new GameObject("shoot_btn");
guns.gre_btn = new GameObject("grenade_btn");

// Two gunmen.
enemy gunman = Enemy("Enemy", "enemy1", 60f, 0f, 100f).AddComponent<enemy>();
gunman.audioSource = new AudioSource[2];
gunman.fps = fps;
enemy2 gunman2 = Enemy("Enemy2", "enemy2", 90f, 0f, 100f).AddComponent<enemy2>();
gunman2.audioSource = new AudioSource[2];
gunman2.fps = fps;

// Paratroopers, each carried down under its parachute.
string[] paratroopers = level <= 4 ? new[] { "En1_Land1", "En1_Land2" }
	: level == 5 ? new[] { "En1_Land1", "En1_Land2", "En2_Land1" }
	: new[] { "En1_Land1", "En1_Land2", "En2_Land1", "En2_Land2" };
foreach (string name in paratroopers)
{
	GameObject p = Enemy(name, "parashoot", 75f, 20f, 110f);
	enemy1_landing landing = p.AddComponent<enemy1_landing>();
	landing.parashoot = Place(name + "_parachute", "Untagged", 75f, 22f, 110f);
	landing.enemy_with_parashot = p;
	enemy3 soldier = p.AddComponent<enemy3>();
	soldier.audioSource = new AudioSource[2];
	soldier.fps = fps;
}

// The vehicle and the troops it carries.
GameObject vehicle = Place("Vehicle", "vehicle", 78f, 0.5f, 112f);
foreach (string name in new[] { "soldier11", "soldier12", "soldier13", "soldier14", "Driver" })
{
	GameObject s = name == "Driver" ? Enemy(name, "driver", 76.32f, 0.15f, 111.03f)
		: Enemy(name, "soldier", 78f, 0.21f, name == "soldier13" || name == "soldier14" ? 113.73f : 113.13f);
	s.transform.parent = vehicle.transform;
	enemy4 trooper = s.AddComponent<enemy4>();
	trooper.audioSource = new AudioSource[2];
	trooper.fps = fps;
	trooper.enemy_rotation = s;
}

// A sticky grenade lying beside one more enemy.
GameObject explosion = Place("Explosion", "Untagged", 0f, 0f, 0f);
explosion.SetActive(false);
GameObject grenade = Place("StickyGrenade", "Untagged", 40f, 0f, 60f);
grenade.AddComponent<SphereCollider>();
grenade.AddComponent<AudioSource>();
grenade.AddComponent<sticky_script>().explosionPrefab = explosion.transform;
Enemy("Target", "enemy2", 41f, 0f, 60f);

// What the level menu and the rest of the game set before the level starts.
scene_loading.level = level;
PlayerPrefs.SetInt("SelectedLevel", level);
PlayerPrefs.SetInt("ENEMYLEFT", enemies.Count);
PlayerPrefs.SetInt("Sound", 0);
Console.WriteLine($"Level {level}: {enemies.Count} enemies, health {enemy.deathCount}");

Dictionary<GameObject, string> tags = enemies.ToDictionary(e => e, e => e.tag);
HashSet<GameObject> shooting = new HashSet<GameObject>(), landed = new HashSet<GameObject>(), dismounted = new HashSet<GameObject>();
float health = enemy.deathCount;
int left = PlayerPrefs.GetInt("ENEMYLEFT");
for (int frame = 1; frame <= 60 * 300 && Application.loadedLevelName == null; frame++)
{
	string t = $"t={frame / 60f:F2}s";
	if (frame % 15 == 0 && frame <= 60)
	{
		guns.changeGun();
	}
	if (frame == 2)
	{
		test1.throw_fire = true;
		Console.WriteLine($"{t} grenade thrown");
	}
	if (frame == 120)
	{
		pth_follower.is_move = true;
		Console.WriteLine($"{t} vehicle stops");
	}
	Engine.Frame(1f / 60f);

	if (frame % 15 == 0 && frame <= 60 || frame == 1)
	{
		GameObject[] all = { guns.gun1, guns.gun2, guns.gun3, guns.gun4 };
		Console.WriteLine($"{t} gun shown: {all.First(g => g.activeSelf).name}, shoot button {guns.shootbtn.activeSelf}, grenade button {guns.gre_btn.activeSelf}, sniper zoom {guns.sniper_zoom.activeSelf}");
	}
	if (PlayerPrefs.GetInt("ENEMYLEFT") != left)
	{
		left = PlayerPrefs.GetInt("ENEMYLEFT");
		Console.WriteLine($"{t} kill: {string.Join(", ", enemies.Where(e => e == null).Select(e => e.name))} killed, kills {shoot.killEnemy}, ENEMYLEFT {left}");
		enemies.RemoveAll(e => e == null);
	}
	foreach (GameObject e in enemies)
	{
		enemy1_landing landing = e.GetComponent<enemy1_landing>();
		if (landing is not null && !landing.parashoot.activeSelf && landed.Add(e))
		{
			Console.WriteLine($"{t} {e.name} landed at {e.transform.position}, tagged {landing.enemy_with_parashot.tag}");
		}
		if (e.transform.parent == null && e.GetComponent<enemy4>() != null && dismounted.Add(e))
		{
			Console.WriteLine($"{t} {e.name} dismounts at {e.transform.position}");
		}
		if (tags[e] != e.tag && landing is null)
		{
			tags[e] = e.tag;
			Console.WriteLine($"{t} {e.name} tagged {e.tag} at {e.transform.position}");
		}
		if (!e.GetComponent<Animator>().GetBool("isShoot"))
		{
			shooting.Remove(e);
		}
		else if (shooting.Add(e))
		{
			Console.WriteLine($"{t} {e.name} fires from {e.transform.position}");
		}
	}
	if (enemy.deathCount != health)
	{
		health = enemy.deathCount;
		Console.WriteLine($"{t}   health {health}, bar {healthBar.size:F2}, blood alpha {blood.color.a:F2}");
	}
}
Console.WriteLine($"Scene loaded: {Application.loadedLevelName ?? "none"}");
