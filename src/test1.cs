using UnityEngine;

/// <summary>
/// The grenade throw. Only the flag that tells a sticky grenade it was thrown is here.
/// </summary>
public class test1 : MonoBehaviour {
	public static bool throw_fire;
}
