using UnityEngine;

/// <summary>
/// The player's gun. Only the shared state that the enemy and grenade scripts read and write is here.
/// </summary>
public class shoot : MonoBehaviour {
	public static bool is_pause;
	public static int killEnemy;
	public static bool is_first_death;
}
