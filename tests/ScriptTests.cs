/*
 * Each test builds a small scene of bare objects through the SceneTest helpers, attaches one game
 * script and advances time with Run or Engine.Frame. It then checks that script's effects on
 * transforms, active flags, tags, animator bools, PlayerPrefs and the static counters the scripts
 * share. Static fields such as shoot.killEnemy and enemy.deathCount are set inside each test
 * because they are shared across scripts rather than per object.
 */
using UnityEngine;
using Xunit;

/// <summary>One test for each script, on the scene it runs in.</summary>
public class ScriptTests : SceneTest
{
	[Fact]
	public void ChangeGunsCyclesTheGunsAndSwapsShootForGrenadeOnGun4()
	{
		change_guns guns = Place("Guns", "Untagged", 0f, 0f, 0f).AddComponent<change_guns>();
		GameObject[] all = { guns.gun1 = new GameObject("gun1"), guns.gun2 = new GameObject("gun2"),
			guns.gun3 = new GameObject("gun3"), guns.gun4 = new GameObject("gun4") };
		// gun2 starts active, yet after the first frame only gun1 is, so the test expects the
		// script to reset to the first gun on start.
		guns.gun2.SetActive(true);
		guns.sniper_zoom = new GameObject("zoom");
		guns.shootbtn = new GameObject("shoot");
		guns.gre_btn = new GameObject("grenade");
		Run(1f / 60f);
		Assert.Equal(new[] { true, false, false, false }, System.Array.ConvertAll(all, g => g.activeSelf));
		Assert.False(guns.gre_btn.activeSelf);

		// Three calls walk gun1→gun2→gun3→gun4 and a fourth wraps to gun1, restoring shoot and
		// hiding grenade.
		guns.changeGun();
		Assert.True(guns.gun2.activeSelf && !guns.gun1.activeSelf);
		guns.changeGun();
		Assert.True(guns.gun3.activeSelf && !guns.gun2.activeSelf);
		guns.changeGun();
		Assert.Equal(new[] { false, false, false, true }, System.Array.ConvertAll(all, g => g.activeSelf));
		Assert.True(guns.gre_btn.activeSelf);
		Assert.False(guns.shootbtn.activeSelf || guns.sniper_zoom.activeSelf);
		guns.changeGun();
		Assert.Equal(new[] { true, false, false, false }, System.Array.ConvertAll(all, g => g.activeSelf));
		Assert.True(guns.shootbtn.activeSelf && !guns.gre_btn.activeSelf);
	}

	[Fact]
	public void EnemyTurnsTowardThePlayerAndShootsTwoSecondsAfterTheFirstKill()
	{
		enemy gunman = Enemy<enemy>("Enemy", "enemy1", 60f, 0f, 100f);
		shoot.killEnemy = 1;
		Run(1f / 60f);
		float yaw = gunman.transform.eulerAngles.y;
		// Yaw is bounded to 0.1–5 degrees after one frame, so the turn is expected to be gradual
		// rather than a snap.
		Assert.InRange(yaw, 0.1f, 5f);
		Run(1.9f);
		Assert.Equal(100f, enemy.deathCount);
		Assert.True(gunman.transform.eulerAngles.y > yaw);

		// The first hit lands between 1.917 s and 2.117 s after setup and removes 1 from 100.
		Run(0.2f);
		Assert.Equal(99f, enemy.deathCount);
		// Both bars follow the shared health: size = deathCount / 100 = 0.99 and blood alpha = 1 −
		// size = 0.01.
		Assert.Equal(0.99f, healthBar.size, 4);
		Assert.Equal(0.01f, blood.color.a, 4);
		Assert.True(Shooting(gunman));
		Assert.False(gunman.GetComponent<AudioSource>().isPlaying);
		Run(0.5f);
		Assert.True(gunman.GetComponent<AudioSource>().isPlaying);
		Run(0.5f);
		Assert.False(Shooting(gunman));
	}

	[Fact]
	public void Enemy2ShootsOnTheSharedHealth()
	{
		enemy2 gunman = Enemy<enemy2>("Enemy2", "enemy2", 80f, 0f, 100f);
		enemy.deathCount = 50f;
		shoot.killEnemy = 4;
		// With killEnemy at 4 the expected drop is 2 (50 → 48), against 1 when killEnemy is 1.
		Run(2.1f);
		Assert.True(gunman.transform.eulerAngles.y > 180f);
		Assert.Equal(48f, enemy.deathCount);
		Assert.Equal(0.48f, healthBar.size, 4);
		Assert.Equal(0.52f, blood.color.a, 4);
		Assert.True(Shooting(gunman));
		Run(0.5f);
		Assert.True(gunman.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ParatrooperDropsToItsLandingSpotThenHidesTheParachuteAndRaisesItsFlag()
	{
		GameObject soldier = Place("soldier", "Untagged", 0f, 0f, 0f);
		GameObject parachute = Place("parachute", "Untagged", 0f, 0f, 0f);
		enemy1_landing landing = Place("En1_Land1", "parashoot", 65.07f, 10f, 105.29f).AddComponent<enemy1_landing>();
		landing.gameObject.AddComponent<Animator>();
		landing.parashoot = parachute;
		landing.enemy_with_parashot = soldier;
		Run(1f / 60f);
		// The drop heads for (70.07, 0, 105.29), 5 across and 10 down, so √125 ≈ 11.18 long; a 0.1
		// step per frame lowers y by 0.1·10/√125 ≈ 0.089.
		Assert.Equal(10f - 0.1f * 10f / System.Math.Sqrt(125f), landing.transform.position.y, 3);

		// At 0.1 per frame, 60 frames a second, 11.18 units take ≈ 1.86 s, so landing falls
		// between the 1.817 s and 1.917 s checks.
		Run(1.8f);
		Assert.False(enemy1_landing.is_ene1_land);
		Assert.True(parachute.activeSelf);
		Run(0.1f);
		Assert.Equal(70.07f, landing.transform.position.x);
		Assert.True(enemy1_landing.is_ene1_land);
		Assert.False(parachute.activeSelf);
		Assert.Equal("land1", soldier.tag);
		Assert.False(enemy1_landing.is_ene2_land);
	}

	[Fact]
	public void LandedParatrooperWalksToItsWaypointThenShootsEveryFourSeconds()
	{
		enemy3 soldier = Enemy<enemy3>("En1_Land1", "parashoot", 70.07f, 0f, 105.29f);
		Run(1f / 60f);
		Assert.Equal("parashoot", soldier.tag);
		Assert.Equal(105.29f, soldier.transform.position.z);

		enemy1_landing.is_ene1_land = true;
		shoot.killEnemy = 1;
		Run(1f / 60f);
		Assert.Equal("land1", soldier.tag);
		Assert.True(soldier.GetComponent<Animator>().GetBool("isWalk"));
		Vector3 step = soldier.transform.position - new Vector3(70.07f, 0f, 105.29f);
		// Only the horizontal distance is measured, expecting a 0.2 step on the first walking
		// frame.
		Assert.Equal(0.2, System.Math.Sqrt(step.x * step.x + step.z * step.z), 3);

		Run(1f);
		Assert.False(soldier.GetComponent<Animator>().GetBool("isWalk"));
		// The loop waits up to 200 frames (≈ 3.3 s) for the first shot, so its exact timing does
		// not matter; the later checks (none at +3.9 s, one by +4.1 s) pin the 4 s interval.
		for (int frame = 0; frame < 200 && enemy.deathCount == 100f; frame++)
		{
			Engine.Frame(1f / 60f);
		}
		Assert.Equal(99f, enemy.deathCount);
		Assert.True(Shooting(soldier));
		Run(3.9f);
		Assert.Equal(99f, enemy.deathCount);
		Run(0.2f);
		Assert.Equal(98f, enemy.deathCount);

		// After isDeath the script is expected to level the x tilt, keep the yaw, and fire no
		// more, even over 4.5 s, more than one interval.
		soldier.GetComponent<Animator>().SetBool("isDeath", true);
		soldier.transform.eulerAngles = new Vector3(30f, 40f, 0f);
		Run(1f / 60f);
		Assert.Equal(0f, soldier.transform.eulerAngles.x, 3);
		Assert.Equal(40f, soldier.transform.eulerAngles.y, 3);
		Run(4.5f);
		Assert.Equal(98f, enemy.deathCount);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void VehicleTroopDismountsWalksToItsStandingPointAndShootsEveryOneAndAHalfSeconds(bool killedBeforeItsFirstShot)
	{
		GameObject vehicle = Place("Vehicle", "vehicle", 78f, 0.5f, 112f);
		enemy4 trooper = Enemy<enemy4>("soldier13", "soldier", 78f, 0.21f, 113.73f);
		trooper.transform.parent = vehicle.transform;
		trooper.enemy_rotation = Place("rotation", "Untagged", 0f, 0f, 0f);
		shoot.killEnemy = 1;
		Run(0.5f);
		// While pth_follower.is_move is false the trooper stays parented to the vehicle.
		Assert.Equal(1, vehicle.transform.childCount);

		pth_follower.is_move = true;
		Run(1f / 60f);
		Assert.Null(trooper.transform.parent);
		Assert.Equal(0, vehicle.transform.childCount);
		Assert.Equal(175f, trooper.transform.eulerAngles.y, 3);
		Run(0.5f);
		Assert.Equal("enemy1", trooper.enemy_rotation.tag);
		Run(1f);
		Assert.True(trooper.GetComponent<Animator>().GetBool("isWalk"));
		Run(3f);
		Assert.Equal(72.45f, trooper.transform.position.x);
		Assert.False(trooper.GetComponent<Animator>().GetBool("isWalk"));
		if (killedBeforeItsFirstShot)
		{
			trooper.GetComponent<Animator>().SetBool("isDeath", true);
			Run(2.5f);
			Assert.Equal(100f, enemy.deathCount);
			return;
		}

		for (int frame = 0; frame < 200 && enemy.deathCount == 100f; frame++)
		{
			Engine.Frame(1f / 60f);
		}
		Assert.Equal(99f, enemy.deathCount);
		// No hit at +1.4 s but one by +1.6 s fixes the repeat interval at 1.5 s.
		Run(1.4f);
		Assert.Equal(99f, enemy.deathCount);
		Run(0.2f);
		Assert.Equal(98f, enemy.deathCount);
	}

	[Fact]
	public void StickyGrenadeKillsWhatIsNearAndTheLastKillCompletesTheLevel()
	{
		GameObject grenade = Grenade();
		GameObject target = Target("enemy1", 41f);
		Animator targetAnim = target.GetComponent<Animator>();
		PlayerPrefs.SetInt("ENEMYLEFT", 1);
		PlayerPrefs.SetInt("SelectedLevel", 6);
		PlayerPrefs.SetInt("HighestLevel", 5);
		test1.throw_fire = true;
		Run(2.9f);
		// A destroyed UnityEngine.Object compares equal to null through Unity's == overload, so
		// the checks use == rather than Assert.Null.
		Assert.False(target == null);
		Assert.Null(GameObject.FindWithTag("explosion"));

		// The explosion comes between 2.9 s and 3.1 s after the throw, at (40, 0, 60).
		Run(0.2f);
		Assert.True(target == null);
		Assert.True(targetAnim.GetBool("isDeath"));
		Assert.Equal(new Vector3(40f, 0f, 60f), GameObject.FindWithTag("explosion").transform.position);
		Assert.True(grenade.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("ENEMYLEFT"));
		Assert.Equal(1, shoot.killEnemy);
		Assert.True(shoot.is_first_death);
		// HighestLevel is raised from 5 to the selected level 6.
		Assert.Equal(6, PlayerPrefs.GetInt("HighestLevel"));
		Run(0.9f);
		Assert.False(grenade.activeSelf);

		// The scene switch is expected between 6.9 s and 7.1 s after the throw.
		Run(2.9f);
		Assert.Equal("test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("level_complete", Application.loadedLevelName);
	}
}
