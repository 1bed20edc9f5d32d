/*
 * Checks the enemy and grenade scripts against fixed numbers by building small scenes on SceneTest
 * and stepping frames with Run. Each test sets the shared statics (level, kills, pause, throw
 * flag) before or between runs, then reads back health, the bar and overlay, tags, positions,
 * prefs and whether destroyed objects compare equal to null. Gunmen are handled through dynamic,
 * so one theory can call the same method names on all four scripts.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the scripts rest on.</summary>
public class RuleTests : SceneTest
{
	/// <summary>
	/// Puts a gunman of the named script at (60, 0, 100), ten units from the player SceneTest
	/// places at (70, 0, 100), with the name and tag the example scene gives it; any other name
	/// gives enemy4.
	/// </summary>
	dynamic Gunman(string script)
	{
		switch (script)
		{
			case "enemy": return Enemy<enemy>("Enemy", "enemy1", 60f, 0f, 100f);
			case "enemy2": return Enemy<enemy2>("Enemy2", "enemy2", 60f, 0f, 100f);
			case "enemy3": return Enemy<enemy3>("En1_Land1", "parashoot", 60f, 0f, 100f);
			default: return Enemy<enemy4>("soldier12", "soldier", 60f, 0f, 100f);
		}
	}

	/// <summary>
	/// Rows are script, level, kills and health left from 50 after one shot: level 1 with 4 kills
	/// leaves 46, a shot of 4, while level 6 with 1 kill leaves 49, a shot of 1.
	/// </summary>
	[Theory]
	[InlineData("enemy", 1, 4, 46f)]
	[InlineData("enemy2", 2, 5, 47f)]
	[InlineData("enemy2", 4, 7, 47f)]
	[InlineData("enemy3", 7, 9, 48f)]
	[InlineData("enemy4", 8, 11, 47f)]
	[InlineData("enemy", 6, 1, 49f)]
	[InlineData("enemy3", 7, 12, 50f)]
	public void EachShotTakesHealthByTheLevelAndKillTable(string script, int level, int kills, float health)
	{
		scene_loading.level = level;
		dynamic gunman = Gunman(script);
		// The first frame runs Start, so health and kills set after it are not overwritten by
		// anything Start does.
		Run(1f / 60f);
		enemy.deathCount = 50f;
		shoot.killEnemy = kills;
		gunman.PlayerHealth();
		Assert.Equal(health, enemy.deathCount);
		// Health 46 gives a bar size of 0.46 and an overlay alpha of 0.54, checked to four
		// decimals.
		Assert.Equal(health / 100f, healthBar.size, 4);
		Assert.Equal(1f - health / 100f, blood.color.a, 4);
	}

	[Theory]
	[InlineData("enemy")]
	[InlineData("enemy2")]
	[InlineData("enemy3")]
	[InlineData("enemy4")]
	public void TheShotThatEmptiesHealthTakesItBelowZeroAndEndsTheGame(string script)
	{
		scene_loading.level = 1;
		dynamic gunman = Gunman(script);
		Run(1f / 60f);
		enemy.deathCount = 1f;
		shoot.killEnemy = 4;
		gunman.enemy_fire();
		// LoadLevel marks the scene for unloading at the end of the next frame, so this frame is
		// what makes the gunman's object compare equal to null.
		Run(1f / 60f);
		// Health 1 less a shot of 4 gives -3, not 0.
		Assert.Equal(-3f, enemy.deathCount);
		Assert.Equal("game_over_scene", Application.loadedLevelName);
		Assert.True(((Component)gunman).gameObject == null);
	}

	[Fact]
	public void NoShotBeforeTheFirstKillNorWhilePaused()
	{
		enemy gunman = Enemy<enemy>("Enemy", "enemy1", 60f, 0f, 100f);
		// No kill yet, so five seconds take nothing; three paused seconds change neither health
		// nor facing, and a shot lands within 2.1 seconds of unpausing.
		Run(5f);
		Assert.Equal(100f, enemy.deathCount);

		shoot.is_pause = true;
		shoot.killEnemy = 1;
		Quaternion facing = gunman.transform.rotation;
		Run(3f);
		Assert.Equal(100f, enemy.deathCount);
		Assert.Equal(facing, gunman.transform.rotation);

		shoot.is_pause = false;
		Run(2.1f);
		Assert.Equal(99f, enemy.deathCount);
	}

	[Theory]
	[InlineData("enemy")]
	[InlineData("enemy2")]
	public void GunmenShootEveryFourSecondsWhileEnemiesAreLeftAndSilentlyWhenSoundIsOff(string script)
	{
		PlayerPrefs.SetInt("Sound", 1);
		shoot.killEnemy = 1;
		dynamic gunman = Gunman(script);
		// The first shot lands by 2.1 s and the next only between 6.0 and 6.2 s, about four
		// seconds apart.
		Run(2.1f);
		Assert.Equal(99f, enemy.deathCount);
		Run(3.9f);
		Assert.Equal(99f, enemy.deathCount);
		Assert.False(((Component)gunman).GetComponent<AudioSource>().isPlaying);
		Run(0.2f);
		Assert.Equal(98f, enemy.deathCount);

		// With ENEMYLEFT at 0, eight more seconds take no health.
		PlayerPrefs.SetInt("ENEMYLEFT", 0);
		Run(8f);
		Assert.Equal(98f, enemy.deathCount);
	}

	[Fact]
	public void FromLevelSixTheSecondSlotLandsAt72_65AndADeadParatrooperStops()
	{
		scene_loading.level = 6;
		enemy1_landing second = Place("En1_Land2", "parashoot", 75f, 5f, 105.29f).AddComponent<enemy1_landing>();
		enemy1_landing dead = Place("En2_Land2", "parashoot", 70f, 5f, 100.96f).AddComponent<enemy1_landing>();
		foreach (enemy1_landing landing in new[] { second, dead })
		{
			landing.gameObject.AddComponent<Animator>();
			landing.parashoot = Place("parachute", "Untagged", 0f, 0f, 0f);
			landing.enemy_with_parashot = landing.gameObject;
		}
		// At 0.5 s one paratrooper is marked dead through isDeath; two seconds on, the living one
		// stands at (72.65, 0, 105.29) with is_ene2_land set, while the dead one has not moved,
		// set no flag or changed its tag.
		Run(0.5f);
		dead.anim.SetBool("isDeath", true);
		Vector3 where = dead.transform.position;
		Run(2f);
		Assert.Equal(new Vector3(72.65f, 0f, 105.29f), second.transform.position);
		Assert.True(enemy1_landing.is_ene2_land);
		Assert.Equal(where, dead.transform.position);
		Assert.False(enemy1_landing.is_ene4_land);
		Assert.Equal("parashoot", dead.tag);
	}

	[Fact]
	public void ATroopTheLevelDoesNotListStaysOnTheVehicle()
	{
		GameObject vehicle = Place("Vehicle", "vehicle", 78f, 0.5f, 112f);
		enemy4 trooper = Enemy<enemy4>("soldier14", "soldier", 78f, 0.21f, 113.73f);
		trooper.transform.parent = vehicle.transform;
		trooper.enemy_rotation = trooper.gameObject;
		shoot.killEnemy = 1;
		pth_follower.is_move = true;
		// Stopped vehicle, one kill, eight seconds: soldier14 is still its child, unmoved, tagged
		// soldier, and has taken no health.
		Run(8f);
		Assert.Same(vehicle.transform, trooper.transform.parent);
		Assert.Equal(new Vector3(78f, 0.21f, 113.73f), trooper.transform.position);
		Assert.Equal("soldier", trooper.tag);
		Assert.Equal(100f, enemy.deathCount);
	}

	[Fact]
	public void TheGrenadeSparesWhatIsOutOfReachOrUntagged()
	{
		GameObject grenade = Grenade();
		// The grenade is at x 40 and both targets at z 60: one tagged land1 2.51 away, one
		// untagged 1 away. Neither dies and no count changes; the grenade is gone by 4.0 s.
		GameObject outside = Target("land1", 42.51f), untagged = Target("Untagged", 41f);
		test1.throw_fire = true;
		Run(3.1f);
		Assert.False(outside == null || untagged == null);
		Assert.Equal(5, PlayerPrefs.GetInt("ENEMYLEFT"));
		Assert.Equal(0, shoot.killEnemy);
		Assert.False(shoot.is_first_death);
		Run(0.9f);
		Assert.True(grenade == null);
	}

	[Fact]
	public void OneBlastKillsEveryTaggedEnemyInReachAndNeverLowersHighestLevel()
	{
		Grenade();
		// Targets 1, 1 and 0 units away all die: ENEMYLEFT drops from 3 to 0, kills rise to 3, and
		// HighestLevel stays 5 with SelectedLevel 3.
		GameObject[] hit = { Target("parashoot", 41f), Target("driver", 39f), Target("enemy2", 40f) };
		PlayerPrefs.SetInt("ENEMYLEFT", 3);
		PlayerPrefs.SetInt("SelectedLevel", 3);
		PlayerPrefs.SetInt("HighestLevel", 5);
		test1.throw_fire = true;
		Run(3.1f);
		Assert.All(hit, o => Assert.True(o == null));
		Assert.Equal(0, PlayerPrefs.GetInt("ENEMYLEFT"));
		Assert.Equal(3, shoot.killEnemy);
		Assert.Equal(5, PlayerPrefs.GetInt("HighestLevel"));
	}
}
